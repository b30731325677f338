/*
 * Named one-byte command codes for the serial flashing protocol. SerialFlasher sends the same
 * values as literals (1, 5, 16, 48, 80, 96, 112, 128, 160, 161) and expects Ack (255) as the
 * one-byte reply.
 */
namespace Configurator
{
  internal class Command
  {
    public const byte Start = 1;
    public const byte Select = 5;
    public const byte Finish = 16;
    public const byte Status = 32;
    public const byte Config = 48;
    public const byte Query = 64;
    public const byte WriteData = 80;
    public const byte Commit = 96;
    public const byte Erase = 112;
    public const byte Reset = 128;
    public const byte Read = 144;
    public const byte BeginWrite = 160;
    public const byte LineFeed = 10;
    public const byte EndWrite = 161;
    public const byte Terminate = 240;
    public const byte Ack = byte.MaxValue;
  }
}
