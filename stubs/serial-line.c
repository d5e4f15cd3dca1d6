/*
 * Stand-in for a serial line's driver, loaded with LD_PRELOAD: it is not part of the program.
 * Mono's SerialPort asks a port for its serial settings (TIOCGSERIAL, TIOCSSERIAL) and sets and
 * reads its modem lines (TIOCMBIS, TIOCMBIC, TIOCMGET, TIOCMSET). A pseudo-terminal answers each
 * with ENOTTY, so here such a request succeeds as on a serial line: TIOCGSERIAL gives a zeroed
 * struct and TIOCMGET gives no lines set. Every other request goes to the real ioctl.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <string.h>
#include <sys/ioctl.h>
#include <linux/serial.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, request);
    arg = va_arg(args, void *);
    va_end(args);

    if (!real_ioctl)
    {
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    }

    result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY)
    {
        switch (request)
        {
            case TIOCGSERIAL:
                memset(arg, 0, sizeof(struct serial_struct));
                return 0;
            case TIOCMGET:
                *(int *)arg = 0;
                return 0;
            case TIOCSSERIAL:
            case TIOCMBIS:
            case TIOCMBIC:
            case TIOCMSET:
                return 0;
        }
    }
    return result;
}
