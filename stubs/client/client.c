/* Stand-in for the desktop client that the updater closes and restarts (see README.md):
   a native program, so that the updater finds it by its executable's name, that runs until it is killed. */
#include <unistd.h>

int main(void)
{
    for (;;)
        pause();
}
