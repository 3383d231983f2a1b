/* Stand-in for the modem lines that a pseudo-terminal lacks. Mono's SerialPort.Open reads and sets
 * them with TIOCMGET and TIOCMSET, which a pty answers with ENOTTY. Loaded with LD_PRELOAD, this
 * library answers both where the real ioctl fails so, keeping the lines last set.
 * Build: gcc -shared -fPIC -o ptyioctl.so ptyioctl.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

static int lines;

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, request);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real_ioctl(fd, request, arg);
    if (r == -1 && errno == ENOTTY) {
        if (request == TIOCMGET) {
            *(int *)arg = lines;
            return 0;
        }
        if (request == TIOCMSET) {
            lines = *(int *)arg;
            return 0;
        }
    }
    return r;
}
