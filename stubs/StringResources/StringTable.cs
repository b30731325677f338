// Stand-in for the program's string table, which is not in this project and can't be had.
// Every value here is made up from what its call sites need (names that must agree, formats,
// patterns, resource keys, addresses); none is an original string.
namespace StringResources
{
    public static class StringTable
    {
        public static string GetString0() { return "The code must have at least 32 characters."; }
        public static string GetString1() { return "http://service.configurator.example/activate"; }
        public static string GetString2() { return "code="; }
        public static string GetString3() { return "POST"; }
        public static string GetString4() { return "X-Client"; }
        public static string GetString5() { return "configurator"; }
        public static string GetString6() { return "application/x-www-form-urlencoded"; }
        public static string GetString7() { return "submitButton"; }
        public static string GetString8() { return "Submit"; }
        public static string GetString9() { return ""; }
        public static string GetString10() { return "codeTextBox"; }
        public static string GetString11() { return "Segoe UI"; }
        public static string GetString12() { return "captionLabel"; }
        public static string GetString13() { return "Enter the activation code:"; }
        public static string GetString14() { return "serviceCodeLabel"; }
        public static string GetString15() { return "Code:"; }
        public static string GetString16() { return "serviceCodeTextBox"; }
        public static string GetString17() { return "closeButton"; }
        public static string GetString18() { return "onlineButton"; }
        public static string GetString19() { return "Request the code online"; }
        public static string GetString20() { return "SubmitForm"; }
        public static string GetString21() { return "Activation"; }
        public static string GetString22() { return "Consolas"; }
        public static string GetString23() { return "bus"; }
        public static string GetString24() { return "id"; }
        public static string GetString25() { return "data"; }
        public static string GetString26() { return "time"; }
        public static string GetString27() { return "ID"; }
        public static string GetString28() { return "id LIKE '%{0}%'"; }
        public static string GetString29() { return "pictureBox"; }
        public static string GetString30() { return "closeButton"; }
        public static string GetString31() { return "Close"; }
        public static string GetString32() { return "hintLabel"; }
        public static string GetString33() { return "Set the display scale to 100% and restart."; }
        public static string GetString34() { return "$this.Icon"; }
        public static string GetString35() { return "SplashForm"; }
        public static string GetString36() { return "Help"; }
        public static string GetString37() { return "Configurator client"; }
        public static string GetString377() { return "mibeRio.locales."; }
        public static string GetString378() { return "_locale"; }
        public static string GetString379() { return "Русский"; }
        public static string GetString380() { return "English"; }
        public static string GetString381() { return "net_not_available"; }
        public static string GetString382() { return "net_available"; }
        public static string GetString383() { return "/setup.exe"; }
        public static string GetString384() { return "v"; }
        public static string GetString385() { return "No program update offered."; }
        public static string GetString386() { return "modesTab"; }
        public static string GetString387() { return "debugTab"; }
        public static string GetString388() { return "infoTab"; }
        public static string GetString389() { return "tabPage_settings"; }
        public static string GetString390() { return "btn_addAll"; }
        public static string GetString391() { return "connect_device"; }
        public static string GetString392() { return "ask_settings"; }
        public static string GetString393() { return "timezone_label"; }
        public static string GetString394() { return "device"; }
        public static string GetString395() { return "serial_number"; }
        public static string GetString396() { return "setting_autosw"; }
        public static string GetString397() { return "setting_autoon"; }
        public static string GetString398() { return "app/version"; }
        public static string GetString399() { return "A program update is offered."; }
        public static string GetString400() { return "\0"; }
        public static string GetString401() { return "v"; }
        public static string GetString402() { return "Firmware version not read: "; }
        public static string GetString403() { return "http://service.configurator.example/ping"; }
        public static string GetString404() { return "Network not available: "; }
        public static string GetString405() { return "firmware/version?v="; }
        public static string GetString406() { return "&code="; }
        public static string GetString407() { return "Firmware url: "; }
        public static string GetString408() { return "Firmware version: "; }
        public static string GetString409() { return "A firmware update is offered."; }
        public static string GetString410() { return "X-Client"; }
        public static string GetString411() { return "configurator"; }
        public static string GetString412() { return "Response: "; }
        public static string GetString413() { return "Timeout"; }
        public static string GetString414() { return "TrustFailure"; }
        public static string GetString415() { return "https://"; }
        public static string GetString416() { return "http://"; }
        public static string GetString417() { return "select_1_or_less30"; }
        public static string GetString418() { return "Log: "; }
        public static string GetString419() { return "> "; }
        public static string GetString420() { return " "; }
        public static string GetString421() { return "The language is saved. Start the program again."; }
        public static string GetString422() { return "ru"; }
        public static string GetString423() { return "en"; }
        public static string GetString424() { return ".bin"; }
        public static string GetString425() { return "Settings"; }
        public static string GetString426() { return "deviceToggleRightLabel"; }
        public static string GetString427() { return "On"; }
        public static string GetString428() { return "deviceToggleLeftLabel"; }
        public static string GetString429() { return "Off"; }
        public static string GetString430() { return "DeviceToggle"; }
        public static string GetString431() { return " "; }
        public static string GetString432() { return "networkStatusLabel"; }
        public static string GetString433() { return "Network"; }
        public static string GetString434() { return "portLabel"; }
        public static string GetString435() { return "Time zone"; }
        public static string GetString436() { return "1"; }
        public static string GetString437() { return "2"; }
        public static string GetString438() { return "3"; }
        public static string GetString439() { return "4"; }
        public static string GetString440() { return "5"; }
        public static string GetString441() { return "6"; }
        public static string GetString442() { return "7"; }
        public static string GetString443() { return "8"; }
        public static string GetString444() { return "9"; }
        public static string GetString445() { return "PortCombo"; }
        public static string GetString446() { return "readingLabel"; }
        public static string GetString447() { return "-"; }
        public static string GetString448() { return "readingCaptionLabel"; }
        public static string GetString449() { return "FW:"; }
        public static string GetString450() { return "headerCaptionLabel2"; }
        public static string GetString451() { return "Unit"; }
        public static string GetString452() { return "headerCaptionLabel1"; }
        public static string GetString453() { return "Device"; }
        public static string GetString454() { return "activationCodeLabel"; }
        public static string GetString455() { return "-"; }
        public static string GetString456() { return "statusCaptionLabel"; }
        public static string GetString457() { return "Code:"; }
        public static string GetString458() { return "SecondOptionToggle"; }
        public static string GetString459() { return "versionCaptionLabel"; }
        public static string GetString460() { return "Auto switch"; }
        public static string GetString461() { return "Auto on"; }
        public static string GetString462() { return "FirstOptionToggle"; }
        public static string GetString463() { return "Segoe UI"; }
        public static string GetString464() { return "ModeList"; }
        public static string GetString465() { return "Segoe UI"; }
        public static string GetString466() { return "writeButton"; }
        public static string GetString467() { return "addModeButton"; }
        public static string GetString468() { return "WaitPanel"; }
        public static string GetString469() { return "waitLabel"; }
        public static string GetString470() { return "Please wait"; }
        public static string GetString471() { return "waitSpinner"; }
        public static string GetString472() { return "clearModesButton"; }
        public static string GetString473() { return "moveDownButton"; }
        public static string GetString474() { return "moveUpButton"; }
        public static string GetString475() { return "All"; }
        public static string GetString476() { return "removeModeButton"; }
        public static string GetString477() { return "addModeMenu"; }
        public static string GetString478() { return "coverPanel"; }
        public static string GetString479() { return "coverTile"; }
        public static string GetString480() { return "Connect the device"; }
        public static string GetString481() { return "versionLabel"; }
        public static string GetString482() { return "v"; }
        public static string GetString483() { return "languageCombo"; }
        public static string GetString484() { return "mainTabs"; }
        public static string GetString485() { return "Modes"; }
        public static string GetString486() { return "modeSourceButton"; }
        public static string GetString487() { return "ModeSourceList"; }
        public static string GetString488() { return "modeToggleLabel1"; }
        public static string GetString489() { return "Bus 1"; }
        public static string GetString490() { return "modeToggleLabel2"; }
        public static string GetString491() { return "Bus 2"; }
        public static string GetString492() { return "modeToggle1"; }
        public static string GetString493() { return " "; }
        public static string GetString494() { return "modeToggle2"; }
        public static string GetString495() { return "modeClearButton"; }
        public static string GetString496() { return "filterTextBox"; }
        public static string GetString497() { return "syncButton"; }
        public static string GetString498() { return "modeLabel"; }
        public static string GetString499() { return "Mode"; }
        public static string GetString500() { return "modeTextBox2"; }
        public static string GetString501() { return "modeTextBox3"; }
        public static string GetString502() { return "modeSetButton2"; }
        public static string GetString503() { return "Set"; }
        public static string GetString504() { return "modeTextBox4"; }
        public static string GetString505() { return "modeTextBox1"; }
        public static string GetString506() { return "modeSetButton1"; }
        public static string GetString507() { return "Set"; }
        public static string GetString508() { return "ModeGrid"; }
        public static string GetString509() { return "LogGrid"; }
        public static string GetString510() { return "Debug"; }
        public static string GetString511() { return "debugButton9"; }
        public static string GetString512() { return "Dump"; }
        public static string GetString513() { return "clearLogButton"; }
        public static string GetString514() { return "Clear"; }
        public static string GetString515() { return "debugPanel"; }
        public static string GetString516() { return "debugLabel2"; }
        public static string GetString517() { return "Service"; }
        public static string GetString518() { return "debugToggle2"; }
        public static string GetString519() { return "debugLabel3"; }
        public static string GetString520() { return "debugLabel1"; }
        public static string GetString521() { return "debugToggle1"; }
        public static string GetString522() { return "debugButton7"; }
        public static string GetString523() { return "Send"; }
        public static string GetString524() { return "debugButton8"; }
        public static string GetString525() { return "Query"; }
        public static string GetString526() { return "debugTextBox3"; }
        public static string GetString527() { return "debugButton6"; }
        public static string GetString528() { return "Apply"; }
        public static string GetString529() { return "serviceCodeLabel"; }
        public static string GetString530() { return "serviceCodeTextBox"; }
        public static string GetString531() { return "debugButton5"; }
        public static string GetString532() { return "logTextBox"; }
        public static string GetString533() { return "debugButton4"; }
        public static string GetString534() { return "Stop"; }
        public static string GetString535() { return "debugButton3"; }
        public static string GetString536() { return "Start"; }
        public static string GetString537() { return "debugButton2"; }
        public static string GetString538() { return "Read"; }
        public static string GetString539() { return "debugButton1"; }
        public static string GetString540() { return "debugTextBox1"; }
        public static string GetString541() { return "debugTextBox2"; }
        public static string GetString542() { return "Info"; }
        public static string GetString543() { return "MainForm"; }
        public static string GetString544() { return "Configurator"; }
        public static string GetString545() { return "http://service.configurator.example/"; }
        public static string GetString546() { return "saved"; }
        public static string GetString547() { return "zalmeno_settings"; }
        public static string GetString548() { return "error_saving"; }
        public static string GetString551() { return "count"; }
        public static string GetString580() { return "0.00"; }
        public static string GetString581() { return "Changes: "; }
        public static string GetString582() { return "No firmware information."; }
        public static string GetString583() { return "file"; }
        public static string GetString584() { return "Firmware from a file."; }
        public static string GetString585() { return "firmware.bin"; }
        public static string GetString586() { return "Firmware copied to "; }
        public static string GetString587() { return "http://"; }
        public static string GetString588() { return "_ru"; }
        public static string GetString589() { return "_en"; }
        public static string GetString590() { return "_it"; }
        public static string GetString591() { return "Download failed: "; }
        public static string GetString592() { return "Network not available."; }
        public static string GetString593() { return "The firmware address is not valid."; }
        public static string GetString594() { return "Download complete."; }
        public static string GetString595() { return "Checking the firmware file."; }
        public static string GetString596() { return "The firmware file is not valid."; }
        public static string GetString597() { return "Starting the flasher."; }
        public static string GetString598() { return "Downloading: "; }
        public static string GetString599() { return "%"; }
        public static string GetString600() { return "Installed version:"; }
        public static string GetString601() { return "New version:"; }
        public static string GetString602() { return "readingLabel"; }
        public static string GetString603() { return "-"; }
        public static string GetString604() { return "versionLabel"; }
        public static string GetString605() { return "updateButton"; }
        public static string GetString606() { return "Update"; }
        public static string GetString607() { return "progressBar"; }
        public static string GetString608() { return "closeButton"; }
        public static string GetString609() { return "X"; }
        public static string GetString610() { return "Status:"; }
        public static string GetString611() { return "statusLabel"; }
        public static string GetString612() { return "-"; }
        public static string GetString613() { return "logTextBox"; }
        public static string GetString614() { return "languageGroupBox"; }
        public static string GetString615() { return "Language"; }
        public static string GetString616() { return "russianRadioButton"; }
        public static string GetString617() { return "englishRadioButton"; }
        public static string GetString618() { return "italianRadioButton"; }
        public static string GetString619() { return "Italiano"; }
        public static string GetString620() { return "FlashForm"; }
        public static string GetString621() { return "Firmware update"; }
        public static string GetString622() { return "Connect the device in boot mode."; }
        public static string GetString623() { return "Stopping the connection."; }
        public static string GetString624() { return "Connection stopped."; }
        public static string GetString625() { return "No connection to stop: "; }
        public static string GetString626() { return "Flasher started."; }
        public static string GetString627() { return "No answer."; }
        public static string GetString628() { return "Start sent."; }
        public static string GetString629() { return "Device in boot mode."; }
        public static string GetString630() { return "Write mode set."; }
        public static string GetString631() { return "Writing pages."; }
        public static string GetString632() { return "Page written: "; }
        public static string GetString633() { return "Done. The device restarts."; }
        public static string GetString634() { return "Page "; }
        public static string GetString635() { return " block "; }
        public static string GetString636() { return " sent."; }
        public static string GetString637() { return "http://www.configurator.example/"; }
        public static string GetString638() { return "Installer downloaded."; }
        public static string GetString639() { return "setup.exe"; }
        public static string GetString640() { return "downloadProgressBar"; }
        public static string GetString641() { return "versionLabel"; }
        public static string GetString642() { return "-"; }
        public static string GetString643() { return "newVersionLabel"; }
        public static string GetString644() { return "downloadButton"; }
        public static string GetString645() { return "Download"; }
        public static string GetString646() { return "homeLink"; }
        public static string GetString647() { return "Changes:"; }
        public static string GetString648() { return "Close"; }
        public static string GetString649() { return "-"; }
        public static string GetString650() { return "logTextBox"; }
        public static string GetString651() { return "UpdateForm"; }
        public static string GetString652() { return "Program update"; }
        public static string GetString653() { return "Settings tab entered."; }
        public static string GetString654() { return "Requesting settings."; }
        public static string GetString655() { return "Wait panel shown."; }
        public static string GetString656() { return "Not connected."; }
        public static string GetString657() { return "Sending the requests."; }
        public static string GetString658() { return "Mode list received: "; }
        public static string GetString659() { return "Mode list not printed: "; }
        public static string GetString660() { return "The header is empty."; }
        public static string GetString661() { return "The data is empty."; }
        public static string GetString662() { return "Port not closed: "; }
        public static string GetString663() { return "No reply to command "; }
        public static string GetString664() { return "X8"; }
        public static string GetString665() { return "Write failed: "; }
        public static string GetString666() { return "Identity received."; }
        public static string GetString667() { return "Activation code computed."; }
        public static string GetString668() { return "Device activated."; }
        public static string GetString669() { return "Frames: "; }
        public static string GetString670() { return "000"; }
        public static string GetString671() { return "0"; }
        public static string GetString672() { return "[^0-9A-Fa-f]"; }
        public static string GetString673() { return " "; }
        public static string GetString674() { return "4d36e978-e325-11ce-bfc1-08002be10318"; }
        public static string GetString675() { return "VID_1209&PID_C0DE"; }
        public static string GetString676() { return "COM[0-9]+"; }
        public static string GetString677() { return "Configurator Unit"; }
        public static string GetString678() { return "Device search failed: "; }
        public static string GetString679() { return "Configurator Boot"; }
        public static string GetString680() { return "DpiImage"; }
        public static string GetString681() { return "FirmwareEnglish"; }
        public static string GetString682() { return "FirmwareItalian"; }
        public static string GetString683() { return "FirmwareRussian"; }
        public static string GetString684() { return "Language"; }
        public static string GetString685() { return "bat_cur"; }
        public static string GetString686() { return "bat_delta"; }
        public static string GetString687() { return "bat_qah"; }
        public static string GetString688() { return "bat_soc"; }
        public static string GetString689() { return "bat_temp"; }
        public static string GetString690() { return "bat_v_a"; }
        public static string GetString691() { return "bat_volt"; }
        public static string GetString692() { return "ccm"; }
        public static string GetString693() { return "compass"; }
        public static string GetString694() { return "diag"; }
        public static string GetString695() { return "dpf"; }
        public static string GetString696() { return "eng_torq"; }
        public static string GetString697() { return "fdsm"; }
        public static string GetString698() { return "grill"; }
        public static string GetString699() { return "LOR"; }
        public static string GetString700() { return "mode_race"; }
        public static string GetString701() { return "need_update"; }
        public static string GetString702() { return "oil_temp"; }
        public static string GetString703() { return "pdcF"; }
        public static string GetString704() { return "pdcR"; }
        public static string GetString705() { return "prnds"; }
        public static string GetString706() { return "ptc"; }
        public static string GetString707() { return "rds"; }
        public static string GetString708() { return "rpm"; }
        public static string GetString709() { return "settings"; }
        public static string GetString710() { return "speed"; }
        public static string GetString711() { return "t_at"; }
        public static string GetString712() { return "t_coolant"; }
        public static string GetString713() { return "temp_airin"; }
        public static string GetString714() { return "temp_cool_oil"; }
        public static string GetString715() { return "tmps_inner"; }
        public static string GetString716() { return "tpms_all"; }
        public static string GetString717() { return "tpms_front"; }
        public static string GetString718() { return "tpms_rear"; }
        public static string GetString719() { return "turbo_gauge"; }
        public static string GetString720() { return "turbo_val"; }
        public static string GetString721() { return "turbo10pid"; }
        public static string GetString722() { return "Count"; }
        public static string GetString723() { return " OR id LIKE '%{0}%'"; }
    }
}
