/* Stand-in for what a real serial adapter has and a pseudo-terminal lacks, loaded with
 * LD_PRELOAD so that Mono's SerialPort can open and set up the virtual serial line.
 * Modem lines (DTR, RTS): a pseudo-terminal answers their ioctls with ENOTTY, which makes
 * SerialPort.Open fail. Here TIOCMGET, TIOCMSET, TIOCMBIS and TIOCMBIC succeed where the
 * kernel answers ENOTTY (TIOCMGET then reports no lines set).
 * Parity: a pseudo-terminal drops PARENB and PARODD, so tcsetattr, reading the settings
 * back, fails with EINVAL. Here it succeeds where all else was set, and tcgetattr reports
 * the parity last set on that descriptor.
 * Every other call passes on unchanged. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>

#define PARITY (PARENB | PARODD)
static tcflag_t parity[1024];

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

static int real_tcgetattr(int fd, struct termios *t)
{
    static int (*real)(int, struct termios *);
    if (!real)
        real = (int (*)(int, struct termios *))dlsym(RTLD_NEXT, "tcgetattr");
    return real(fd, t);
}

int tcsetattr(int fd, int actions, const struct termios *t)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    struct termios now;
    if (!real_tcsetattr)
        real_tcsetattr = (int (*)(int, int, const struct termios *))dlsym(RTLD_NEXT, "tcsetattr");
    int rc = real_tcsetattr(fd, actions, t);
    /* glibc answers EINVAL when the settings it reads back lack the parity it set. */
    if (rc == -1 && errno == EINVAL && real_tcgetattr(fd, &now) == 0 &&
        (now.c_cflag & ~PARITY) == (t->c_cflag & ~PARITY))
        rc = 0;
    if (rc == 0 && fd >= 0 && fd < 1024)
        parity[fd] = t->c_cflag & PARITY;
    return rc;
}

int tcgetattr(int fd, struct termios *t)
{
    int rc = real_tcgetattr(fd, t);
    if (rc == 0 && fd >= 0 && fd < 1024)
        t->c_cflag |= parity[fd];
    return rc;
}
