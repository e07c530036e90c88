/*
 * ptyioctl.c - LD_PRELOAD helper for runs and tests: lets Mono's SerialPort.Open() succeed on a
 * Linux pseudo-terminal (for example one end of a socat pty pair standing in for a serial port).
 *
 * SerialPort.Open() sets DTR and RTS with the modem-line ioctls TIOCMGET / TIOCMSET / TIOCMBIS /
 * TIOCMBIC, which a pty refuses (ENOTTY, "Inappropriate ioctl for device"), so Open throws.
 * This library wraps ioctl(): every request goes to the real ioctl first; only when one of those
 * four requests fails with ENOTTY or EINVAL does it answer the request itself from one modem-bits
 * word (shared by all descriptors): TIOCMSET stores it, TIOCMBIS / TIOCMBIC set / clear bits in it,
 * TIOCMGET returns it. The word starts with CTS, DSR and CD set (a device is present on the line).
 * Everything else, and those four on a real serial port, pass through unchanged.
 *
 * Build:  gcc -shared -fPIC -O2 -o ptyioctl.so ptyioctl.c -ldl     (or: make -C stubs/panel)
 * Use:    LD_PRELOAD=/path/to/ptyioctl.so mono Program.exe
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

typedef int (*ioctl_fn)(int, unsigned long, ...);

static int modem_bits = TIOCM_CTS | TIOCM_DSR | TIOCM_CAR;

int ioctl(int fd, unsigned long request, ...)
{
    static ioctl_fn real_ioctl;
    va_list ap;
    void *arg;
    int ret, *bits;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);

    if (!real_ioctl)
        real_ioctl = (ioctl_fn)dlsym(RTLD_NEXT, "ioctl");
    if (!real_ioctl) {
        errno = ENOSYS;
        return -1;
    }

    ret = real_ioctl(fd, request, arg);
    if (ret != -1 || (errno != ENOTTY && errno != EINVAL))
        return ret;

    bits = (int *)arg;
    switch (request) {
    case TIOCMGET:
        if (!bits) break;
        *bits = modem_bits;
        return 0;
    case TIOCMSET:
        if (!bits) break;
        modem_bits = *bits;
        return 0;
    case TIOCMBIS:
        if (!bits) break;
        modem_bits |= *bits;
        return 0;
    case TIOCMBIC:
        if (!bits) break;
        modem_bits &= ~*bits;
        return 0;
    }
    return ret; /* errno still holds the real ioctl's error */
}
