/*
 * Stand-in for the 8-relay board, not the device itself. It opens a pseudo-terminal, links its
 * slave end at PATH and answers the frames that src/MF.cs sends, from its own state: 8 relays
 * and 8 inputs, all off at start. Frames for another address get no answer.
 * Each line read on standard input, "<input 1-8> <0|1>", sets an input.
 * It prints each frame it gets and its relays after it.
 * Build: gcc -o stubs/board stubs/board.c
 * Run:   stubs/board ADDRESS PATH
 */
#define _GNU_SOURCE
#include <fcntl.h>
#include <poll.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

static unsigned relays, inputs;

/* Relay or input n (0..7) is bit n for n = 0..3 and bit n + 4 for n = 4..7. */
static unsigned bit(int n)
{
	return 1u << (n < 4 ? n : n + 4);
}

static void print_bits(const char *title, const unsigned char *b, int len)
{
	int i, j;

	printf("%s", title);
	for (i = 0; i < len; i++) {
		putchar(' ');
		for (j = 7; j >= 0; j--)
			putchar(b[i] >> j & 1 ? '1' : '0');
	}
	putchar('\n');
}

static void print_relays(void)
{
	int n;

	printf("relays:");
	for (n = 0; n < 8; n++)
		printf(" %d", relays & bit(n) ? 1 : 0);
	putchar('\n');
}

/* Length of the frame that a command byte starts, header included. */
static int frame_length(unsigned char command)
{
	switch (command) {
	case 1: return 6;
	case 2: return 4;
	default: return 2;
	}
}

static void answer(int fd, int address, const unsigned char *f)
{
	unsigned char reply[4];
	unsigned word = 0;
	int len = 3;

	print_bits("frame:", f, frame_length(f[1]));
	if ((f[0] & 0x7f) != address)
		return;
	if (f[1] == 1 || f[1] == 2) {
		unsigned mask = f[2] << 8 | f[3];

		if (f[1] == 1)
			relays = (relays & ~mask) | ((f[4] << 8 | f[5]) & mask);
		else
			relays ^= mask;
	} else if (f[1] == 3 || f[1] == 4) {
		word = f[1] == 3 ? relays : inputs;
		len = 4;
	} else {
		return;
	}
	reply[0] = f[0];
	reply[1] = 0x40 | f[1];
	reply[2] = word >> 8 & 0xff;
	reply[3] = word & 0xff;
	if (write(fd, reply, len) != len)
		perror("write");
}

int main(int argc, char **argv)
{
	unsigned char buf[64];
	int address, master, slave, have = 0;
	struct termios tio;
	struct pollfd fds[2];
	char line[256];

	if (argc != 3 || (address = atoi(argv[1])) < 0 || address > 127) {
		fprintf(stderr, "usage: %s ADDRESS(0-127) PATH\n", argv[0]);
		return 2;
	}
	setvbuf(stdout, NULL, _IOLBF, 0);
	master = posix_openpt(O_RDWR | O_NOCTTY);
	if (master < 0 || grantpt(master) || unlockpt(master)) {
		perror("pty");
		return 1;
	}
	/* The slave end stays open here too, so the master never reads a hang-up between clients. */
	slave = open(ptsname(master), O_RDWR | O_NOCTTY);
	tcgetattr(slave, &tio);
	cfmakeraw(&tio);
	tcsetattr(slave, TCSANOW, &tio);
	unlink(argv[2]);
	if (symlink(ptsname(master), argv[2])) {
		perror("symlink");
		return 1;
	}
	printf("board %d at %s (%s)\n", address, argv[2], ptsname(master));

	fds[0].fd = master;
	fds[0].events = POLLIN;
	fds[1].fd = 0;
	fds[1].events = POLLIN;
	for (;;) {
		if (poll(fds, 2, -1) < 0)
			break;
		if (fds[0].revents & POLLIN) {
			int r = read(master, buf + have, sizeof(buf) - have);

			if (r <= 0)
				break;
			have += r;
			for (;;) {
				int start = 0, len;

				/* Only a header byte has its top bit set, so a frame starts there. */
				while (start < have && !(buf[start] & 0x80))
					start++;
				memmove(buf, buf + start, have - start);
				have -= start;
				if (have < 2 || have < (len = frame_length(buf[1])))
					break;
				answer(master, address, buf);
				print_relays();
				memmove(buf, buf + len, have - len);
				have -= len;
			}
		}
		if (fds[1].revents & (POLLIN | POLLHUP)) {
			int r = read(0, line, sizeof(line) - 1), n, v;
			char *l;

			if (r <= 0) {
				fds[1].fd = -1;
				continue;
			}
			line[r] = 0;
			for (l = strtok(line, "\n"); l; l = strtok(NULL, "\n"))
				if (sscanf(l, "%d %d", &n, &v) == 2 && n >= 1 && n <= 8) {
					inputs = v ? inputs | bit(n - 1) : inputs & ~bit(n - 1);
					printf("input %d = %d\n", n, v ? 1 : 0);
				}
		}
	}
	unlink(argv[2]);
	return 0;
}
