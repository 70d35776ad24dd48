/*
 * Stands in for the native serial library SerialComm64.dll / SerialComm32.dll that
 * src/PortComm/Serial/SerialPortNative.NativeMethods.cs imports (five cdecl functions, one port at a time),
 * on POSIX termios. Status values are those of PortComm.Serial.SerialCommStatus.
 */
#include <errno.h>
#include <fcntl.h>
#include <poll.h>
#include <stdint.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <sys/time.h>
#include <termios.h>
#include <unistd.h>

#define SERIAL_PORT_NO_ERROR 0
#define SERIAL_PORT_FAIL_TO_CREATE_FILE 2
#define SERIAL_PORT_FAIL_TO_PURGE_COMM 5
#define SERIAL_PORT_FAIL_TO_GET_COMM_STATE 6
#define SERIAL_PORT_FAIL_TO_SET_COMM_STATE 7
#define SERIAL_PORT_FAIL_TO_READ_FILE 8
#define SERIAL_PORT_FAIL_TO_WRITE_FILE 9
#define SERIAL_PORT_INVALID_HANDLE_VALUE 10
#define SERIAL_PORT_READ_TIME_OUT 11
#define SERIAL_PORT_INVALID_PARAM 12

/* System.IO.Ports.Parity and StopBits values */
enum { PARITY_NONE, PARITY_ODD, PARITY_EVEN, PARITY_MARK, PARITY_SPACE };
enum { STOPBITS_ONE = 1, STOPBITS_TWO = 2 };

static int thePort = -1;
static uint32_t theTimeoutMs = 1000;

static speed_t ToSpeed(uint32_t baudrate)
{
    switch (baudrate)
    {
    case 1200: return B1200;
    case 2400: return B2400;
    case 4800: return B4800;
    case 9600: return B9600;
    case 19200: return B19200;
    case 38400: return B38400;
    case 57600: return B57600;
    case 115200: return B115200;
    case 230400: return B230400;
    case 460800: return B460800;
    case 921600: return B921600;
    case 1000000: return B1000000;
    default: return 0;
    }
}

/* A pseudo-terminal (a device stand-in) keeps 8 data bits without parity, and glibc then reports
 * EINVAL although the rest of the settings took. */
static int IsPtyWithSpeed(int fd, speed_t speed)
{
    struct stat st;
    struct termios tio;
    unsigned maj;
    if (fstat(fd, &st) != 0 || tcgetattr(fd, &tio) != 0) return 0;
    maj = major(st.st_rdev);
    return maj >= 136 && maj <= 143 && cfgetospeed(&tio) == speed;
}

uint32_t SerialPort_Close(void)
{
    if (thePort >= 0)
    {
        close(thePort);
        thePort = -1;
    }
    return SERIAL_PORT_NO_ERROR;
}

/* param: baudrate, data bits (5-8), parity, stop bits, read timeout in ms */
uint32_t SerialPort_Open(const char *name, const uint32_t *param)
{
    struct termios tio;
    speed_t speed;
    tcflag_t size;

    SerialPort_Close();
    if (name == 0 || param == 0) return SERIAL_PORT_INVALID_PARAM;
    speed = ToSpeed(param[0]);
    switch (param[1])
    {
    case 5: size = CS5; break;
    case 6: size = CS6; break;
    case 7: size = CS7; break;
    case 8: size = CS8; break;
    default: return SERIAL_PORT_INVALID_PARAM;
    }
    if (speed == 0 || param[2] > PARITY_SPACE || (param[3] != STOPBITS_ONE && param[3] != STOPBITS_TWO))
        return SERIAL_PORT_INVALID_PARAM;

    thePort = open(name, O_RDWR | O_NOCTTY | O_NONBLOCK);
    if (thePort < 0) return SERIAL_PORT_FAIL_TO_CREATE_FILE;
    if (tcgetattr(thePort, &tio) != 0)
    {
        SerialPort_Close();
        return SERIAL_PORT_FAIL_TO_GET_COMM_STATE;
    }
    cfmakeraw(&tio);
    tio.c_cflag &= ~(CSIZE | PARENB | PARODD | CMSPAR | CSTOPB | CRTSCTS);
    tio.c_cflag |= size | CLOCAL | CREAD;
    if (param[2] == PARITY_ODD) tio.c_cflag |= PARENB | PARODD;
    if (param[2] == PARITY_EVEN) tio.c_cflag |= PARENB;
    if (param[2] == PARITY_MARK) tio.c_cflag |= PARENB | CMSPAR | PARODD;
    if (param[2] == PARITY_SPACE) tio.c_cflag |= PARENB | CMSPAR;
    if (param[3] == STOPBITS_TWO) tio.c_cflag |= CSTOPB;
    tio.c_iflag &= ~(IXON | IXOFF | IXANY);
    tio.c_cc[VMIN] = 0;
    tio.c_cc[VTIME] = 0;
    cfsetispeed(&tio, speed);
    cfsetospeed(&tio, speed);
    if (tcsetattr(thePort, TCSANOW, &tio) != 0 && !IsPtyWithSpeed(thePort, speed))
    {
        SerialPort_Close();
        return SERIAL_PORT_FAIL_TO_SET_COMM_STATE;
    }
    if (tcflush(thePort, TCIOFLUSH) != 0)
    {
        SerialPort_Close();
        return SERIAL_PORT_FAIL_TO_PURGE_COMM;
    }
    theTimeoutMs = param[4];
    return SERIAL_PORT_NO_ERROR;
}

uint32_t SerialPort_Write(const uint8_t *buffer, uint32_t write_size)
{
    uint32_t done = 0;
    if (thePort < 0) return SERIAL_PORT_INVALID_HANDLE_VALUE;
    while (done < write_size)
    {
        ssize_t n = write(thePort, buffer + done, write_size - done);
        if (n < 0)
        {
            struct pollfd pfd = { thePort, POLLOUT, 0 };
            if (errno != EAGAIN && errno != EINTR) return SERIAL_PORT_FAIL_TO_WRITE_FILE;
            if (poll(&pfd, 1, 1000) <= 0) return SERIAL_PORT_FAIL_TO_WRITE_FILE;
            continue;
        }
        done += (uint32_t)n;
    }
    tcdrain(thePort);
    return SERIAL_PORT_NO_ERROR;
}

static long NowMs(void)
{
    struct timeval tv;
    gettimeofday(&tv, 0);
    return tv.tv_sec * 1000L + tv.tv_usec / 1000;
}

/* Reads exactly read_size bytes; READ_TIME_OUT when they are not all there after timeout_ticks ms. */
uint32_t SerialPort_ReadWithTimeout(uint8_t *buffer, uint32_t read_size, uint32_t timeout_ticks)
{
    uint32_t done = 0;
    long deadline = NowMs() + timeout_ticks;
    if (thePort < 0) return SERIAL_PORT_INVALID_HANDLE_VALUE;
    while (done < read_size)
    {
        struct pollfd pfd = { thePort, POLLIN, 0 };
        long left = deadline - NowMs();
        ssize_t n;
        if (left <= 0) return SERIAL_PORT_READ_TIME_OUT;
        if (poll(&pfd, 1, (int)left) < 0)
        {
            if (errno == EINTR) continue;
            return SERIAL_PORT_FAIL_TO_READ_FILE;
        }
        if (!(pfd.revents & POLLIN))
        {
            if (pfd.revents & (POLLERR | POLLNVAL)) return SERIAL_PORT_FAIL_TO_READ_FILE;
            if (pfd.revents & POLLHUP) usleep(1000);
            continue;
        }
        n = read(thePort, buffer + done, read_size - done);
        if (n < 0 && errno != EAGAIN && errno != EINTR) return SERIAL_PORT_FAIL_TO_READ_FILE;
        if (n > 0) done += (uint32_t)n;
    }
    return SERIAL_PORT_NO_ERROR;
}

uint32_t SerialPort_Read(uint8_t *buffer, uint32_t read_size)
{
    return SerialPort_ReadWithTimeout(buffer, read_size, theTimeoutMs);
}
