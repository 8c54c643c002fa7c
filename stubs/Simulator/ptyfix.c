/* ptyfix: an LD_PRELOAD library that lets Mono 6.8's SerialPort open a pseudo-terminal.
 * SerialPort.Open reads the modem lines with TIOCMGET and accepts only EINVAL when that fails;
 * kernels from 5.13 answer ENOTTY on a pty, so Open fails with "Inappropriate ioctl for device".
 * This wraps ioctl and answers 0 to TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC when the real call fails
 * with ENOTTY (TIOCMGET then reports DSR, CTS and CD up).
 * Build: gcc -shared -fPIC -o libptyfix.so ptyfix.c -ldl */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long req, ...)
{
    static int (*real)(int, unsigned long, ...);
    va_list ap;
    va_start(ap, req);
    void *arg = va_arg(ap, void *);
    va_end(ap);
    if (!real)
        real = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    int r = real(fd, req, arg);
    if (r == -1 && errno == ENOTTY &&
        (req == TIOCMGET || req == TIOCMSET || req == TIOCMBIS || req == TIOCMBIC)) {
        if (req == TIOCMGET)
            *(int *)arg = TIOCM_DSR | TIOCM_CTS | TIOCM_CD;
        return 0;
    }
    return r;
}
