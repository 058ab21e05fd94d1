/*
 * Stand-in for the modem lines (DTR, RTS) of the oximeter's serial port, for the pseudo-terminal
 * of stubs/oximeter.sh: a pseudo-terminal has none, and Mono 6.8's SerialPort.Open fails with
 * "Inappropriate ioctl for device" when it sets them. Loaded into the program with LD_PRELOAD,
 * it lets those requests (TIOCMGET, TIOCMSET, TIOCMBIS, TIOCMBIC) succeed where the device
 * answers ENOTTY, with no line set; every other request goes to the C library as it is.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <stddef.h>
#include <sys/ioctl.h>

int ioctl(int Fd, unsigned long Request, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list args;
    void *arg;
    int result;

    va_start(args, Request);
    arg = va_arg(args, void *);
    va_end(args);
    if (real == NULL)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    result = real(Fd, Request, arg);
    if (result == -1 && errno == ENOTTY
        && (Request == TIOCMGET || Request == TIOCMSET || Request == TIOCMBIS || Request == TIOCMBIC)) {
        if (Request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
