/* Stand-in for the modem lines (DTR, RTS) of a real serial adapter, loaded with LD_PRELOAD.
 * A pseudo-terminal has no modem lines and answers their ioctls with ENOTTY, which makes
 * Mono's SerialPort.Open fail. Here TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC succeed where
 * the kernel answers ENOTTY (TIOCMGET then reports no lines set); every other call passes on. */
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
    int rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return rc;
}
