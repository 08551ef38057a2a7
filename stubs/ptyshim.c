/* Line shim for the device stand-in, not part of the program: loaded with LD_PRELOAD into the
   program's process, its ioctl lets TIOCMGET and TIOCMSET succeed where a pseudo-terminal refuses
   them with ENOTTY, so that Mono's SerialPort.Open, which sets DTR and RTS with them, opens the
   stand-in's line. TIOCMGET then reports no lines set. Every other call is the real ioctl's. */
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
    int ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET))
    {
        if (request == TIOCMGET)
            *(int *)arg = 0;
        return 0;
    }
    return ret;
}
