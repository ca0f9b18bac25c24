/*
 * ptyshim: a shim that lets Mono's SerialPort open a pseudo-terminal (the receiver stand-in's COMn).
 * Mono's SerialPort reads and sets the modem lines (DTR/RTS) with ioctl TIOCMGET/TIOCMSET/TIOCMBIS/
 * TIOCMBIC, which a Linux pty refuses (ENOTTY), so SerialPort.Open throws. Preloaded, this library
 * makes those calls succeed on a terminal (TIOCMGET reports DTR|RTS|CTS|DSR up); tcsetattr, tcflush
 * and tcdrain that fail on a terminal succeed the same way. Every other call passes through unchanged.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl
 * Use:   LD_PRELOAD=/path/to/ptyshim.so mono Migrant.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <termios.h>
#include <unistd.h>

typedef int (*ioctl_f)(int, unsigned long, void *);
typedef int (*tcsetattr_f)(int, int, const struct termios *);
typedef int (*fd_int_f)(int, int);
typedef int (*fd_f)(int);

/* A failed call on a terminal that only a pty refuses: pretend it worked. */
static int refused(int fd)
{
    int e = errno;
    int tty = isatty(fd);
    errno = e;
    return tty && (e == ENOTTY || e == EINVAL);
}

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_f real;
    va_list ap;
    void *arg;
    int r;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real) real = (ioctl_f)dlsym(RTLD_NEXT, "ioctl");
    r = real(fd, request, arg);
    if (r == -1 && (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)
        && refused(fd)) {
        if (request == TIOCMGET && arg) *(int *)arg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR;
        errno = 0;
        return 0;
    }
    return r;
}

int tcsetattr(int fd, int actions, const struct termios *t)
{
    static tcsetattr_f real;
    if (!real) real = (tcsetattr_f)dlsym(RTLD_NEXT, "tcsetattr");
    int r = real(fd, actions, t);
    return r == -1 && refused(fd) ? 0 : r;
}

int tcflush(int fd, int queue)
{
    static fd_int_f real;
    if (!real) real = (fd_int_f)dlsym(RTLD_NEXT, "tcflush");
    int r = real(fd, queue);
    return r == -1 && refused(fd) ? 0 : r;
}

int tcdrain(int fd)
{
    static fd_f real;
    if (!real) real = (fd_f)dlsym(RTLD_NEXT, "tcdrain");
    int r = real(fd);
    return r == -1 && refused(fd) ? 0 : r;
}
