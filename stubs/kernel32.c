/* kernel32.c - stand-in for the Windows kernel32 serial-port API on this Linux
 * machine, written for this program (Project5). It maps COMn to the device path
 * in the environment variable COMn and drives it with termios. It exports only
 * what the program calls: CreateFileW, GetCommState, SetCommState,
 * SetCommTimeouts, ReadFile, WriteFile, CloseHandle. */
#define _DEFAULT_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <termios.h>
#include <unistd.h>

typedef struct {
    uint32_t DCBlength, BaudRate;
    uint32_t bits; /* fBinary:1 fParity:1 fOutxCtsFlow:1 fOutxDsrFlow:1 fDtrControl:2 ... fOutX:1 (bit 8) fInX:1 (bit 9) ... */
    uint16_t wReserved, XonLim, XoffLim;
    uint8_t ByteSize, Parity, StopBits;
    char XonChar, XoffChar, ErrorChar, EofChar, EvtChar;
    uint16_t wReserved1;
} DCB;
typedef struct {
    uint32_t ReadIntervalTimeout, ReadTotalTimeoutMultiplier, ReadTotalTimeoutConstant,
             WriteTotalTimeoutMultiplier, WriteTotalTimeoutConstant;
} COMMTIMEOUTS;
typedef char dcb_is_28_bytes[sizeof(DCB) == 28 ? 1 : -1];

#define INVALID_HANDLE ((void *)(intptr_t)-1)
#define F_BINARY 0x1u
#define F_PARITY 0x2u
#define F_CTSFLOW 0x4u
#define F_OUTX 0x100u
#define F_INX 0x200u

static const struct { uint32_t baud; speed_t code; } bauds[] = {
    {1200, B1200}, {2400, B2400}, {4800, B4800}, {9600, B9600}, {19200, B19200},
    {38400, B38400}, {57600, B57600}, {115200, B115200}, {230400, B230400},
};
#define NBAUDS (sizeof bauds / sizeof bauds[0])

static int fd_of(void *h, int *fd)
{
    intptr_t v = (intptr_t)h;
    if (h == INVALID_HANDLE || v < 0 || v > INT32_MAX) { errno = EBADF; return 0; }
    *fd = (int)v;
    return 1;
}

void *CreateFileW(const uint16_t *name, uint32_t access, uint32_t share, void *sa,
                  uint32_t disposition, uint32_t flags, void *tmpl)
{
    char ascii[64], var[64];
    size_t n = 0;
    (void)access; (void)share; (void)sa; (void)disposition; (void)flags; (void)tmpl;
    if (!name) { errno = EINVAL; return INVALID_HANDLE; }
    for (; name[n] && n < sizeof ascii - 1; n++) {
        if (name[n] > 0x7f) { errno = ENOENT; return INVALID_HANDLE; }
        ascii[n] = (char)name[n];
    }
    ascii[n] = 0;
    const char *p = strncmp(ascii, "\\\\.\\", 4) == 0 ? ascii + 4 : ascii;
    if (strncasecmp(p, "COM", 3) != 0 || !p[3] || strspn(p + 3, "0123456789") != strlen(p + 3)) {
        errno = ENOENT;
        return INVALID_HANDLE;
    }
    snprintf(var, sizeof var, "COM%s", p + 3);
    const char *path = getenv(var);
    if (!path || !*path) { errno = ENOENT; return INVALID_HANDLE; }
    /* O_NONBLOCK only for the open itself (no wait for carrier), then clear it. */
    int fd = open(path, O_RDWR | O_NOCTTY | O_NONBLOCK);
    if (fd < 0) return INVALID_HANDLE;
    int fl = fcntl(fd, F_GETFL);
    if (fl < 0 || fcntl(fd, F_SETFL, fl & ~O_NONBLOCK) < 0) {
        int e = errno; close(fd); errno = e;
        return INVALID_HANDLE;
    }
    errno = 0; /* what GetLastError reports after a successful open */
    return (void *)(intptr_t)fd;
}

/* A port whose other end is gone (pty master closed, device unplugged) polls
 * as HUP/ERR/NVAL; treat that as a failure like Windows does for a lost port. */
static int port_dead(int fd)
{
    struct pollfd pfd = { fd, POLLIN, 0 };
    if (poll(&pfd, 1, 0) < 0) return 1;
    if (pfd.revents & (POLLHUP | POLLERR | POLLNVAL)) { errno = EIO; return 1; }
    return 0;
}

int GetCommState(void *h, DCB *dcb)
{
    int fd;
    struct termios t;
    if (!fd_of(h, &fd)) return 0;
    if (!dcb) { errno = EINVAL; return 0; }
    if (port_dead(fd) || tcgetattr(fd, &t) != 0) return 0;
    speed_t sp = cfgetospeed(&t);
    dcb->DCBlength = sizeof(DCB);
    dcb->BaudRate = 0;
    for (size_t i = 0; i < NBAUDS; i++)
        if (bauds[i].code == sp) dcb->BaudRate = bauds[i].baud;
    switch (t.c_cflag & CSIZE) {
    case CS5: dcb->ByteSize = 5; break;
    case CS6: dcb->ByteSize = 6; break;
    case CS7: dcb->ByteSize = 7; break;
    default: dcb->ByteSize = 8; break;
    }
    dcb->Parity = (t.c_cflag & PARENB) ? ((t.c_cflag & PARODD) ? 1 : 2) : 0;
    dcb->StopBits = (t.c_cflag & CSTOPB) ? 2 : 0;
    dcb->bits = F_BINARY | ((t.c_cflag & PARENB) ? F_PARITY : 0)
              | ((t.c_cflag & CRTSCTS) ? F_CTSFLOW : 0)
              | ((t.c_iflag & IXON) ? F_OUTX : 0) | ((t.c_iflag & IXOFF) ? F_INX : 0);
    return 1;
}

int SetCommState(void *h, DCB *dcb)
{
    int fd;
    struct termios t;
    speed_t sp = 0;
    int found = 0;
    if (!fd_of(h, &fd)) return 0;
    if (!dcb) { errno = EINVAL; return 0; }
    for (size_t i = 0; i < NBAUDS; i++)
        if (bauds[i].baud == dcb->BaudRate) { sp = bauds[i].code; found = 1; }
    if (!found || dcb->ByteSize < 5 || dcb->ByteSize > 8 || dcb->Parity > 2 || dcb->StopBits > 2) {
        errno = EINVAL;
        return 0;
    }
    if (tcgetattr(fd, &t) != 0) return 0;
    cc_t vmin = t.c_cc[VMIN], vtime = t.c_cc[VTIME]; /* keep SetCommTimeouts' choice */
    cfmakeraw(&t);
    t.c_cc[VMIN] = vmin;
    t.c_cc[VTIME] = vtime;
    cfsetispeed(&t, sp);
    cfsetospeed(&t, sp);
    static const tcflag_t sizes[] = { CS5, CS6, CS7, CS8 };
    t.c_cflag &= ~(CSIZE | PARENB | PARODD | CSTOPB | CRTSCTS);
    t.c_cflag |= sizes[dcb->ByteSize - 5] | CLOCAL | CREAD;
    if (dcb->Parity) t.c_cflag |= PARENB | (dcb->Parity == 1 ? PARODD : 0);
    if (dcb->StopBits) t.c_cflag |= CSTOPB; /* 1 (1.5 bits) has no termios equivalent: use two */
    if (dcb->bits & F_CTSFLOW) t.c_cflag |= CRTSCTS;
    if (dcb->bits & F_OUTX) t.c_iflag |= IXON;
    if (dcb->bits & F_INX) t.c_iflag |= IXOFF;
    return tcsetattr(fd, TCSANOW, &t) == 0;
}

int SetCommTimeouts(void *h, COMMTIMEOUTS *to)
{
    int fd;
    struct termios t;
    if (!fd_of(h, &fd)) return 0;
    if (!to) { errno = EINVAL; return 0; }
    if (tcgetattr(fd, &t) != 0) return 0;
    uint32_t c = to->ReadTotalTimeoutConstant;
    if (c == 0 && to->ReadTotalTimeoutMultiplier == 0 && to->ReadIntervalTimeout == 0) {
        t.c_cc[VMIN] = 1; /* Windows: all zero = block until data */
        t.c_cc[VTIME] = 0;
    } else {
        uint32_t ds = c / 100;
        if (c > 0 && ds == 0) ds = 1;
        if (ds > 255) ds = 255;
        t.c_cc[VMIN] = 0; /* return what arrived, or nothing after VTIME */
        t.c_cc[VTIME] = (cc_t)ds;
    }
    return tcsetattr(fd, TCSANOW, &t) == 0;
}

int ReadFile(void *h, void *buf, uint32_t n, uint32_t *got, void *overlapped)
{
    int fd;
    ssize_t r;
    (void)overlapped;
    if (got) *got = 0;
    if (!fd_of(h, &fd)) return 0;
    if (n == 0) return 1;
    if (!buf) { errno = EINVAL; return 0; }
    do r = read(fd, buf, n); while (r < 0 && errno == EINTR);
    if (r < 0) return errno == EAGAIN ? 1 : 0;
    /* 0 bytes is a timeout, unless the other end hung up (pty reads EOF then). */
    if (r == 0 && port_dead(fd)) return 0;
    if (got) *got = (uint32_t)r;
    return 1;
}

int WriteFile(void *h, const void *buf, uint32_t n, uint32_t *written, void *overlapped)
{
    int fd;
    uint32_t done = 0;
    (void)overlapped;
    if (written) *written = 0;
    if (!fd_of(h, &fd)) return 0;
    if (n && !buf) { errno = EINVAL; return 0; }
    while (done < n) {
        ssize_t w = write(fd, (const char *)buf + done, n - done);
        if (w < 0) {
            if (errno == EINTR) continue;
            if (written) *written = done;
            return 0;
        }
        done += (uint32_t)w;
    }
    if (written) *written = done;
    return 1;
}

int CloseHandle(void *h)
{
    int fd;
    if (!fd_of(h, &fd)) return 0;
    return close(fd) == 0;
}
