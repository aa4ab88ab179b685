/*
 * Stand-in helper, not part of the program: an LD_PRELOAD library that lets Mono's SerialPort
 * work with the board stand-in's pseudo-terminal.
 * - Mono 6.8 asks a port for its modem lines (TIOCMGET, TIOCMSET) when it opens it. A
 *   pseudo-terminal has no modem lines and answers ENOTTY, so Open() throws. Where that happens
 *   this wrapper reports no modem lines and success.
 * - Mono's ReadExisting() waits, without a time limit, until data arrives, even when it is to read
 *   nothing; on Windows it returns at once. Where Mono waits so on a terminal with nothing to
 *   read (standard input, output and error aside), the terminal is reported readable, and the
 *   read of nothing returns at once.
 * Build: gcc -shared -fPIC -o stubs/ptyfix.so stubs/ptyfix.c -ldl
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <poll.h>
#include <stdarg.h>
#include <sys/ioctl.h>
#include <unistd.h>

int ioctl(int fd, unsigned long request, ...)
{
	static int (*real_ioctl)(int, unsigned long, ...);
	va_list ap;
	void *arg;
	int res;

	va_start(ap, request);
	arg = va_arg(ap, void *);
	va_end(ap);
	if (!real_ioctl)
		real_ioctl = (int (*)(int, unsigned long, ...))dlsym(RTLD_NEXT, "ioctl");
	res = real_ioctl(fd, request, arg);
	if (res == -1 && errno == ENOTTY && (request == TIOCMGET || request == TIOCMSET)) {
		if (request == TIOCMGET)
			*(int *)arg = 0;
		return 0;
	}
	return res;
}

int poll(struct pollfd *fds, nfds_t nfds, int timeout)
{
	static int (*real_poll)(struct pollfd *, nfds_t, int);
	int waiting = 0;

	if (!real_poll)
		real_poll = (int (*)(struct pollfd *, nfds_t, int))dlsym(RTLD_NEXT, "poll");
	if (nfds == 1 && timeout < 0 && fds[0].events == POLLIN && fds[0].fd > 2 && isatty(fds[0].fd)
			&& ioctl(fds[0].fd, FIONREAD, &waiting) == 0 && waiting == 0) {
		fds[0].revents = POLLIN;
		return 1;
	}
	return real_poll(fds, nfds, timeout);
}
