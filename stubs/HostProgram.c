/* Stand-in for the IZAPI and IZConsoleJobs programs, which are not here. It only runs, with no
   window, until it is ended, so that InkZoneConsole's process watcher finds a process of the
   name it is started under. The build puts it beside the program as IZAPI and as
   IZConsoleJobs.exe (Mono drops the .exe from a process name). */
#include <unistd.h>

int main(void)
{
    for (;;)
        pause();
}
