/* Stand-in for gdi32's GetDeviceCaps, which Mono's libgdiplus lacks; mapped for Mono in
   src/App.config. It answers the two indexes that MainForm asks for: 10 (the vertical
   resolution) and 117 (the desktop's vertical resolution). An unscaled desktop gives the factor 1;
   CONFIGURATOR_DISPLAY_SCALE (for example 1.25) gives a scaled desktop. */
#include <stdlib.h>

int GetDeviceCaps(void *hdc, int index)
{
    const char *scale = getenv("CONFIGURATOR_DISPLAY_SCALE");
    int height = 1080;
    (void)hdc;
    if (index == 10)
        return height;
    if (index == 117)
        return (int)(height * (scale ? atof(scale) : 1.0));
    return 0;
}
