/* Stand-in for a serial port's modem lines (DTR, RTS, ...) on a pseudo-terminal, which has none; load with LD_PRELOAD. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

/* The modem lines last set on each descriptor. */
static int lines[1024];

/* Passes every ioctl on; a modem-line request that a terminal refuses with ENOTTY (a pseudo-terminal) is answered here. */
int ioctl(int fd, unsigned long request, ...)
{
    static int (*next)(int, unsigned long, void *);
    va_list args;
    va_start(args, request);
    void *arg = va_arg(args, void *);
    va_end(args);
    if (next == NULL)
        next = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int result = next(fd, request, arg);
    if (result == 0 || errno != ENOTTY || fd < 0 || fd >= 1024 || !isatty(fd))
        return result;
    int *value = arg;
    switch (request)
    {
    case TIOCMGET: *value = lines[fd]; return 0;
    case TIOCMSET: lines[fd] = *value; return 0;
    case TIOCMBIS: lines[fd] |= *value; return 0;
    case TIOCMBIC: lines[fd] &= ~*value; return 0;
    }
    errno = ENOTTY;
    return result;
}
