/* kernel32.c - stand-in for the serial-port calls of Windows' kernel32 on this Linux machine,
 * written for this program. \\.\COMn opens the device that the environment variable COMn names
 * (stubs/panel.py serves one) and drives it through termios. */
#include <fcntl.h>
#include <poll.h>
#include <stdint.h>
#include <stdlib.h>
#include <termios.h>
#include <unistd.h>

typedef struct {
    uint32_t DCBlength, BaudRate, bits;
    uint16_t wReserved, XonLim, XoffLim;
    uint8_t ByteSize, Parity, StopBits;
    char XonChar, XoffChar, ErrorChar, EofChar, EvtChar;
    uint16_t wReserved1;
} DCB;
typedef struct { uint32_t ReadInterval, ReadMultiplier, ReadConstant, WriteMultiplier, WriteConstant; } COMMTIMEOUTS;

#define FD(h) ((int)(intptr_t)(h))
static const uint32_t bauds[] = { 9600, B9600, 19200, B19200, 38400, B38400, 57600, B57600, 115200, B115200 };

void *CreateFileW(const uint16_t *name, uint32_t access, uint32_t share, void *sa, uint32_t disposition,
                  uint32_t flags, void *tmpl)
{
    char var[16] = "COM";
    size_t n = 7;
    if (name[0] != '\\' || name[4] != 'C' || name[5] != 'O' || name[6] != 'M') return (void *)(intptr_t)-1;
    for (; name[n] && n < 14; n++) var[n - 4] = (char)name[n];
    const char *path = getenv(var);
    int fd = path ? open(path, O_RDWR | O_NOCTTY | O_NONBLOCK) : -1;
    if (fd >= 0) fcntl(fd, F_SETFL, 0);
    return (void *)(intptr_t)fd;
}

/* A port whose other end is gone polls as hung up, which Windows reports as a failed call. */
static int port_dead(int fd)
{
    struct pollfd pfd = { fd, POLLIN, 0 };
    return poll(&pfd, 1, 0) < 0 || (pfd.revents & (POLLHUP | POLLERR | POLLNVAL));
}

int GetCommState(void *h, DCB *dcb)
{
    struct termios t;
    if (port_dead(FD(h)) || tcgetattr(FD(h), &t) != 0) return 0;
    dcb->BaudRate = 0;
    for (int i = 0; i < 10; i += 2)
        if (bauds[i + 1] == cfgetospeed(&t)) dcb->BaudRate = bauds[i];
    dcb->ByteSize = (t.c_cflag & CSIZE) == CS8 ? 8 : 7;
    dcb->Parity = (t.c_cflag & PARENB) ? ((t.c_cflag & PARODD) ? 1 : 2) : 0;
    dcb->StopBits = (t.c_cflag & CSTOPB) ? 2 : 0;
    return 1;
}

int SetCommState(void *h, DCB *dcb)
{
    struct termios t;
    if (tcgetattr(FD(h), &t) != 0) return 0;
    cc_t vmin = t.c_cc[VMIN], vtime = t.c_cc[VTIME];
    cfmakeraw(&t);
    t.c_cc[VMIN] = vmin;
    t.c_cc[VTIME] = vtime;
    for (int i = 0; i < 10; i += 2)
        if (bauds[i] == dcb->BaudRate) { cfsetispeed(&t, bauds[i + 1]); cfsetospeed(&t, bauds[i + 1]); }
    t.c_cflag &= ~(CSIZE | PARENB | PARODD | CSTOPB);
    t.c_cflag |= (dcb->ByteSize == 8 ? CS8 : CS7) | CLOCAL | CREAD;
    if (dcb->Parity) t.c_cflag |= PARENB | (dcb->Parity == 1 ? PARODD : 0);
    if (dcb->StopBits) t.c_cflag |= CSTOPB;
    return tcsetattr(FD(h), TCSANOW, &t) == 0;
}

/* A read returns what has arrived, or nothing once ReadConstant (in tenths of a second) has passed. */
int SetCommTimeouts(void *h, COMMTIMEOUTS *to)
{
    struct termios t;
    if (tcgetattr(FD(h), &t) != 0) return 0;
    t.c_cc[VMIN] = 0;
    t.c_cc[VTIME] = to->ReadConstant < 100 ? 1 : to->ReadConstant > 25500 ? 255 : to->ReadConstant / 100;
    return tcsetattr(FD(h), TCSANOW, &t) == 0;
}

int ReadFile(void *h, void *buf, uint32_t n, uint32_t *got, void *overlapped)
{
    ssize_t r = read(FD(h), buf, n);
    *got = r > 0 ? (uint32_t)r : 0;
    return r > 0 || (r == 0 && !port_dead(FD(h)));
}

int WriteFile(void *h, const void *buf, uint32_t n, uint32_t *written, void *overlapped)
{
    ssize_t w = write(FD(h), buf, n);
    *written = w > 0 ? (uint32_t)w : 0;
    return w >= 0;
}

int CloseHandle(void *h)
{
    return close(FD(h)) == 0;
}
