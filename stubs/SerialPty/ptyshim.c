/* Stand-in for a USB serial adapter's driver, for Mono's SerialPort on a pseudo-terminal.
 * Loaded with LD_PRELOAD, it answers for pty slaves only what a pty refuses: the modem-line
 * ioctls (DTR, RTS, ...) keep their bits per descriptor, and the custom baud rate ioctls
 * (TIOCGSERIAL/TIOCSSERIAL) succeed. An opened pty slave is locked so that a second open fails
 * as with a serial port that is in use. */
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
#include <unistd.h>
#include <linux/serial.h>

#define MAX_FD 4096
static int modem_bits[MAX_FD];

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
