/* Stand-in for a USB serial adapter's driver, for Mono's SerialPort on a pseudo-terminal.
 * Loaded with LD_PRELOAD, it answers for pty slaves only what a pty refuses: the modem-line
 * ioctls (DTR, RTS, ...) keep their bits per descriptor, the custom baud rate ioctls
 * (TIOCGSERIAL/TIOCSSERIAL) succeed, and tcsetattr passes the termios on with the parity bits
 * (PARENB, PARODD, CMSPAR) cleared, keeping the requested ones per descriptor for tcgetattr to
 * report back. An opened pty slave is locked so that a second open fails as with a serial port
 * that is in use. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <stdarg.h>
#include <string.h>
#include <sys/file.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <termios.h>
#include <unistd.h>
#include <linux/serial.h>

#define MAX_FD 4096
#define PARITY_BITS (PARENB | PARODD | CMSPAR)
static int modem_bits[MAX_FD];
static tcflag_t parity_bits[MAX_FD];

static int is_pty(int fd)
{
    struct stat st;
    return fd >= 0 && fd < MAX_FD && fstat(fd, &st) == 0 && S_ISCHR(st.st_mode)
        && major(st.st_rdev) >= 136 && major(st.st_rdev) <= 143;
}

static int lock_pty(int fd)
{
    if (is_pty(fd))
    {
        if (flock(fd, LOCK_EX | LOCK_NB) != 0)
        {
            close(fd);
            errno = EBUSY;
            return -1;
        }
        modem_bits[fd] = 0;
        parity_bits[fd] = 0;
    }
    return fd;
}

static int open_with(const char *name, const char *path, int flags, va_list ap)
{
    int (*real_open)(const char *, int, ...) = dlsym(RTLD_NEXT, name);
    mode_t mode = (flags & (O_CREAT | O_TMPFILE)) ? va_arg(ap, mode_t) : 0;
    int fd = real_open(path, flags, mode);
    return lock_pty(fd);
}

int open(const char *path, int flags, ...)
{
    va_list ap; va_start(ap, flags);
    int fd = open_with("open", path, flags, ap);
    va_end(ap);
    return fd;
}

int open64(const char *path, int flags, ...)
{
    va_list ap; va_start(ap, flags);
    int fd = open_with("open64", path, flags, ap);
    va_end(ap);
    return fd;
}

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap; va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl) real_ioctl = dlsym(RTLD_NEXT, "ioctl");
    if (is_pty(fd))
    {
        switch (request)
        {
            case TIOCMGET: *(int *)arg = modem_bits[fd]; return 0;
            case TIOCMSET: modem_bits[fd] = *(int *)arg; return 0;
            case TIOCMBIS: modem_bits[fd] |= *(int *)arg; return 0;
            case TIOCMBIC: modem_bits[fd] &= ~*(int *)arg; return 0;
            case TIOCGSERIAL:
                memset(arg, 0, sizeof(struct serial_struct));
                ((struct serial_struct *)arg)->baud_base = 1500000;
                return 0;
            case TIOCSSERIAL: return 0;
        }
    }
    return real_ioctl(fd, request, arg);
}

int tcsetattr(int fd, int actions, const struct termios *termios)
{
    static int (*real_tcsetattr)(int, int, const struct termios *);
    if (!real_tcsetattr) real_tcsetattr = dlsym(RTLD_NEXT, "tcsetattr");
    if (!is_pty(fd)) return real_tcsetattr(fd, actions, termios);
    struct termios passed = *termios;
    passed.c_cflag &= ~PARITY_BITS;
    int result = real_tcsetattr(fd, actions, &passed);
    if (result == 0) parity_bits[fd] = termios->c_cflag & PARITY_BITS;
    return result;
}

int tcgetattr(int fd, struct termios *termios)
{
    static int (*real_tcgetattr)(int, struct termios *);
    if (!real_tcgetattr) real_tcgetattr = dlsym(RTLD_NEXT, "tcgetattr");
    int result = real_tcgetattr(fd, termios);
    if (result == 0 && is_pty(fd)) termios->c_cflag = (termios->c_cflag & ~PARITY_BITS) | parity_bits[fd];
    return result;
}
