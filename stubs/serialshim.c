/* Stand-in for the modem-control lines of a real serial port; not the project's code.
 * Preloaded (LD_PRELOAD) so that Mono's SerialPort.Open() works on a pseudo-terminal:
 * a pty answers ENOTTY to TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC, which only a real serial
 * port supports. Only when the real ioctl fails with ENOTTY for one of those requests does
 * this wrapper answer success (TIOCMGET reports DSR, CTS and CD set). Every other call goes
 * to the real ioctl unchanged.
 * Build: gcc -shared -fPIC -o stubs/serialshim.so stubs/serialshim.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    void *arg;
    int rc;

    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    rc = real_ioctl(fd, request, arg);
    if (rc == -1 && errno == ENOTTY)
    {
        switch (request)
        {
        case TIOCMGET:
            if (arg)
                *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
            return 0;
        case TIOCMSET:
        case TIOCMBIS:
        case TIOCMBIC:
            return 0;
        }
    }
    return rc;
}
