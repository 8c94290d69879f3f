/*
 * 串口替身的辅助库（LD_PRELOAD）：让伪终端(pty)像一个没有调制解调器线的串口。
 * Mono 6.8 的 SerialPort.Open() 会对端口做 TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC，
 * 伪终端对这些 ioctl 回答 ENOTTY，Mono 把它当作致命错误。此库只在这种情况下返回成功
 * （TIOCMGET 报告没有任何线），其他一切原样交给真正的 ioctl。
 * 构建：gcc -shared -fPIC -o stubs/ptyshim/ptyshim.so stubs/ptyshim/ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <stdarg.h>
#include <sys/ioctl.h>

int ioctl(int fd, unsigned long request, ...)
{
    static int (*real_ioctl)(int, unsigned long, ...) = 0;
    va_list ap;
    void *arg;
    int ret;

    if (!real_ioctl)
        real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
    va_start(ap, request);
    arg = va_arg(ap, void *);
    va_end(ap);
    ret = real_ioctl(fd, request, arg);
    if (ret == -1 && errno == ENOTTY &&
        (request == TIOCMGET || request == TIOCMSET || request == TIOCMBIS || request == TIOCMBIC))
    {
        if (request == TIOCMGET && arg)
            *(int *)arg = 0;
        errno = 0;
        return 0;
    }
    return ret;
}
