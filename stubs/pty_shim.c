/*
 * Stand-in support, not part of the program: an LD_PRELOAD shim for running the program against
 * the device stand-in (stubs/device.py) on a pseudo-terminal. Mono's SerialPort sets the modem
 * lines (DTR, RTS) when it opens a port, and a pseudo-terminal refuses those requests with ENOTTY,
 * so Open() throws "Inappropriate ioctl for device". This lets the modem-line requests succeed
 * (a pseudo-terminal has no lines: all read as off) and passes every other call through.
 * Build: gcc -shared -fPIC -o pty_shim.so pty_shim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int result = real_ioctl(fd, request, arg);
    if (result == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return result;
}
