/* ptyshim: part of the sensor stand-in (no sensor is attached to these machines).
 * LD_PRELOAD wrapper of ioctl: a pty refuses the modem-line requests with ENOTTY, which makes
 * Mono's SerialPort.Open fail; here TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC then succeed instead.
 * Build: gcc -shared -fPIC -o ptyshim.so ptyshim.c -ldl   (start-sensor.sh does it) */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines = TIOCM_DTR | TIOCM_RTS; /* modem lines as last set (one set for the process) */

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, void *);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    int rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY && arg &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC)) {
        int *v = (int *)arg;
        if (request == TIOCMGET) *v = lines;
        else if (request == TIOCMSET) lines = *v;
        else if (request == TIOCMBIS) lines |= *v;
        else lines &= ~*v;
        return 0;
    }
    return rc;
}
