/*
 * Stands in for the servo drive (a device) on its serial programming port: a pseudo-terminal
 * reachable under a port name (a symlink, e.g. /dev/ttyUSB0, which Mono's SerialPort.GetPortNames()
 * lists), answering the frames of CommProtocol.ProgPortProtocol (src/CommProtocol) from a memory of
 * 65536 parameter words (Pn) that keeps what is written:
 *   ENQ -> ACK; read '0' -> data frame; write '1' -> ACK (NAK for the read-only identity
 *   Pn1325..1335 or addresses past the memory); baudrate '2' -> ACK, then the drive listens at the
 *   new rate; CAN bus frames -> NAK. Frames sent at another rate than the drive's are not heard.
 * The oscilloscope of each axis (Pn base 0, and 0x8000 on the two-axis LTS600) runs the capture the
 * scope workers drive through Pn1417 (control) / Pn1418 (status), sampling computed signals into
 * Pn16384..32767. Cam block commands in Pn901 save, load and format the cam table Pn32768..49151.
 * The tuning runs started through Pn1500 step Pn1539 to their end code; Pn1500 = 11 leaves debug.
 * A command word written to Pn1514 is echoed at once in Pn1518, the done flag the motor workers poll;
 * a pole detection (Pn1500 = 8) is done at once (Pn1047 = 0, Pn1550 = 6, Pn1500 idle again).
 * Servo on/off, emergency stop, alarm confirm, hot reboot and encoder reset commands change the
 * status words the monitor reads (CommandControl).
 *
 * Usage: DriveSim [-l LINK] [-b BAUD] [-f KHZ] [PN=VALUE ...]
 *   -l  port name to create (symlink to the pty; default /dev/ttyUSB0)
 *   -b  baudrate the drive starts at (default 19200)
 *   -f  control frequency in kHz answered at Pn1025-1026 (default 8)
 *   PN=VALUE presets a word, e.g. the identity 1325=700 1327=1 1330=72 1333=2020 1334=1 1335=1
 */
#define _GNU_SOURCE
#include <errno.h>
#include <fcntl.h>
#include <math.h>
#include <poll.h>
#include <signal.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <termios.h>
#include <time.h>
#include <unistd.h>

#define STX 0x02
#define ETX 0x03
#define ENQ 0x05
#define ACK 0x06
#define NAK 0x15

#define PN_COUNT 65536
#define AXIS2_BASE 0x8000
#define SAMPLE_BUFFER 16384 /* Pn16384..32767: 8192 slots of 4 bytes */
#define SLOTS 8192

static uint16_t theMem[PN_COUNT];
static int theMaster = -1;
static const char *theLink = "/dev/ttyUSB0";
static int theBaudrate = 19200;
static double theFreqKHz = 8.0;

static const int theBaudrates[] = { 9600, 19200, 38400, 57600, 115200, 230400, 460800, 921600, 1000000 };
static const speed_t theSpeeds[] = { B9600, B19200, B38400, B57600, B115200, B230400, B460800, B921600, B1000000 };

static double NowMs(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return ts.tv_sec * 1000.0 + ts.tv_nsec / 1e6;
}

static void Quit(int sig)
{
    (void)sig;
    unlink(theLink);
    _exit(0);
}

/* ---------- oscilloscope ---------- */

enum { SCOPE_IDLE, SCOPE_STARTING, SCOPE_ARMED, SCOPE_TRIGGERED };

typedef struct
{
    unsigned base;
    int state;
    int legacy;          /* started with 1 (legacy: source ids at 1409) or 4 (X: triplets at 1430) */
    int n, p, k, s, type;
    long sampleNo, trigNo, trigPoint;
    int manual, havePrev;
    double prev, since, flashSince;
} Scope;

static Scope theScopes[2] = { { 0 }, { AXIS2_BASE } };
static int theAxes = 2; /* set at start: 1 unless the drive is the two-axis LTS600 */

static uint16_t *Pn(const Scope *sc, unsigned addr) { return &theMem[(sc->base + addr) & 0xFFFF]; }

enum { ENC_F32, ENC_I32, ENC_U32, ENC_I16, ENC_U16, ENC_I8, ENC_U8, ENC_BITS };

/* Encoding of sampled channel c: legacy by source id, X by the triplet's data type code. */
static int Encoding(const Scope *sc, int c)
{
    if (sc->legacy)
    {
        unsigned id = *Pn(sc, 1409 + c);
        if (id == 24 || id == 25) return ENC_BITS;
        if (id == 5 || id == 6 || id == 7 || id == 8 || id == 9 || id == 16 || id == 17 || id == 26 || id == 28) return ENC_I32;
        return ENC_F32;
    }
    unsigned code = *Pn(sc, 1430 + 3 * c + 2);
    return code <= 6 ? (int)code : ENC_I32;
}

/* Value of channel c at control cycle t: a sine, a ramp, then squares; bit words count. */
static double Signal(int c, int enc, long t)
{
    double x;
    if (enc == ENC_BITS) return (double)((t / 2000) & 0xF);
    if (c == 0) x = sin(2 * M_PI * (t % 4000) / 4000.0);
    else if (c == 1) x = (t % 4000) / 2000.0 - 1;
    else x = ((t / (2000L * c)) % 2) ? 0.5 : -0.5;
    switch (enc)
    {
    case ENC_U32: case ENC_U16: return floor(1000 * (x + 1));
    case ENC_I8: return floor(100 * x);
    case ENC_U8: return floor(100 * (x + 1));
    case ENC_F32: return 1000 * x;
    default: return floor(1000 * x);
    }
}

static uint32_t Encode(int enc, double v)
{
    if (enc == ENC_F32)
    {
        float f = (float)v;
        uint32_t u;
        memcpy(&u, &f, 4);
        return u;
    }
    if (enc == ENC_I16 || enc == ENC_U16) return (uint16_t)(int32_t)v;
    if (enc == ENC_I8 || enc == ENC_U8) return (uint8_t)(int32_t)v;
    return (uint32_t)(int32_t)v;
}

static double Decode(int enc, uint32_t u)
{
    float f;
    if (enc == ENC_F32) { memcpy(&f, &u, 4); return f; }
    if (enc == ENC_U32) return u;
    return (int32_t)u;
}

static uint32_t Dword(const Scope *sc, unsigned addr) { return *Pn(sc, addr) | ((uint32_t)*Pn(sc, addr + 1) << 16); }

/* Condition code cond on a against b: legacy = > < !=, X > < >= <=. */
static int Holds(const Scope *sc, unsigned cond, double a, double b)
{
    if (sc->legacy)
        return cond == 0 ? a == b : cond == 1 ? a > b : cond == 2 ? a < b : a != b;
    return cond == 0 ? a > b : cond == 1 ? a < b : cond == 2 ? a >= b : a <= b;
}

/* Trigger of the types 0 (channel value crossing), 2 (at once), 3 (Pn value), 4 (DI/DO bit). */
static int Triggers(Scope *sc, const double *values)
{
    unsigned no = *Pn(sc, 1402), cond = *Pn(sc, 1403);
    int c = (int)no - 1;
    if (sc->manual || sc->type == 2) return 1;
    if (sc->type == 0 && c >= 0 && c < sc->n)
    {
        /* the channel crosses into the condition (legacy "=": crosses the value) */
        double thr = Decode(Encoding(sc, c), Dword(sc, 1400)), cur = values[c];
        int fire;
        if (sc->legacy && cond == 0)
            fire = sc->havePrev && ((sc->prev < thr && cur >= thr) || (sc->prev > thr && cur <= thr));
        else
            fire = sc->havePrev && !Holds(sc, cond, sc->prev, thr) && Holds(sc, cond, cur, thr);
        sc->prev = cur;
        sc->havePrev = 1;
        return fire;
    }
    if (sc->type == 3)
    {
        /* the Pn at the address in 1402 holds the condition: 16-bit signed (1419 = 0) or 32-bit */
        double v = *Pn(sc, 1419) == 0 ? (int16_t)theMem[no] : (int32_t)(theMem[no] | ((uint32_t)theMem[(no + 1) & 0xFFFF] << 16));
        double thr = *Pn(sc, 1419) == 0 ? (int16_t)*Pn(sc, 1420) : (int32_t)Dword(sc, 1420);
        return Holds(sc, cond, v, thr);
    }
    if (sc->type == 4 && c >= 0 && c < sc->n) return (values[c] != 0) == (cond == 1);
    return 0;
}

static void ScopeControl(Scope *sc, uint16_t ctrl)
{
    if (ctrl == 2) /* stop */
    {
        sc->state = SCOPE_IDLE;
        *Pn(sc, 1417) = 0;
        *Pn(sc, 1418) = 0;
    }
    else if (ctrl == 1 || ctrl == 4) /* start: taken up a moment later */
    {
        sc->legacy = ctrl == 1;
        sc->state = SCOPE_STARTING;
        sc->since = NowMs();
        *Pn(sc, 1417) = 1;
        *Pn(sc, 1418) = 0;
    }
    else if (ctrl == 3) /* manual trigger */
    {
        sc->manual = 1;
        *Pn(sc, 1417) = 0;
    }
}

static void ScopeRun(Scope *sc, double now)
{
    double cycleMs = 1.0 / theFreqKHz;
    long due;
    if (sc->flashSince > 0 && now - sc->flashSince > 300)
    {
        *Pn(sc, 1423) = 2; /* samples saved */
        sc->flashSince = 0;
    }
    if (sc->state == SCOPE_STARTING && now - sc->since >= 100)
    {
        unsigned d = *Pn(sc, 1404);
        sc->n = *Pn(sc, 1408) < 1 ? 1 : *Pn(sc, 1408) > 8 ? 8 : *Pn(sc, 1408);
        sc->s = *Pn(sc, 1407) < 1 ? 1 : *Pn(sc, 1407);
        sc->type = *Pn(sc, 1406);
        sc->p = SLOTS / sc->n;
        sc->k = SLOTS * (d > 100 ? 100 : d) / (sc->n * 100);
        if (sc->k < 1) sc->k = 1;
        sc->sampleNo = 0;
        sc->manual = 0;
        sc->havePrev = 0;
        sc->since = now;
        sc->state = SCOPE_ARMED;
        *Pn(sc, 1417) = 0;
        *Pn(sc, 1418) = 1;
    }
    if (sc->state != SCOPE_ARMED && sc->state != SCOPE_TRIGGERED) return;

    due = (long)((now - sc->since) / (cycleMs * sc->s));
    while (sc->sampleNo < due)
    {
        double values[8];
        long point = sc->sampleNo % sc->p;
        int c;
        for (c = 0; c < sc->n; c++)
        {
            int enc = Encoding(sc, c);
            uint32_t u;
            values[c] = Signal(c, enc, sc->sampleNo * sc->s);
            u = Encode(enc, values[c]);
            theMem[(sc->base + SAMPLE_BUFFER + (point * sc->n + c) * 2) & 0xFFFF] = (uint16_t)u;
            theMem[(sc->base + SAMPLE_BUFFER + (point * sc->n + c) * 2 + 1) & 0xFFFF] = (uint16_t)(u >> 16);
        }
        if (sc->state == SCOPE_ARMED && (sc->manual || sc->sampleNo >= sc->p - sc->k) && Triggers(sc, values))
        {
            sc->state = SCOPE_TRIGGERED;
            sc->trigNo = sc->sampleNo;
            sc->trigPoint = point;
        }
        sc->sampleNo++;
        if (sc->state == SCOPE_TRIGGERED && sc->sampleNo - sc->trigNo >= sc->k)
        {
            /* K points from the trigger point on are recorded: the capture is done */
            *Pn(sc, 1405) = (uint16_t)(((sc->trigPoint + 1) * sc->n) % SLOTS);
            *Pn(sc, 1417) = 0;
            *Pn(sc, 1418) = 0;
            if (sc->type == 2 && *Pn(sc, 1422) == 1)
            {
                *Pn(sc, 1423) = 1; /* saving the samples */
                sc->flashSince = now;
            }
            sc->state = SCOPE_IDLE;
            break;
        }
    }
}

/* ---------- tuning runs (Pn1500) ---------- */

/* The runs the tuning workers start and poll: Pn1500 = 13 inertia identification, 14 auto tuning,
 * 15 easy FFT advance the step Pn1539 every 200 ms up to the end code (4, 3, 2), then Pn1500 is
 * idle (0) again. Pn1500 = 11 (leave debug) ends any run or debug mode (Pn1500 = Pn1539 = 0), as
 * do Pn1527 = 1 during auto tuning and Pn1544 = 1 during an identification. In position debug
 * (Pn1500 = 3) the mode word Pn1519 = 0x10 stops the jog, and 0x20 / 0x40 takes the position
 * (Pn801) as the positive (Pn1543) / negative (Pn1545) limit; both leave position debug. */
static double theRunSince[2];

/* Whether a write of count bytes from word addr covered word pn. */
static int Written(unsigned addr, unsigned count, unsigned pn)
{
    return addr <= pn && pn < addr + (count + 1) / 2;
}

static void RunControl(int axis, unsigned addr, unsigned count)
{
    unsigned base = theScopes[axis].base, cmd = theMem[base + 1500];
#define WRITTEN(pn) Written(addr, count, base + (pn))
    if (WRITTEN(1500) && (cmd == 13 || cmd == 14 || cmd == 15))
    {
        theMem[base + 1539] = 0;
        theRunSince[axis] = NowMs();
    }
    else if ((WRITTEN(1500) && cmd == 11) || (WRITTEN(1527) && cmd == 14 && theMem[base + 1527] == 1)
        || (WRITTEN(1544) && cmd == 13 && theMem[base + 1544] == 1))
    {
        theMem[base + 1500] = 0;
        theMem[base + 1539] = 0;
    }
    else if (WRITTEN(1500) && cmd == 3 && (theMem[base + 1519] & 0x60))
    {
        unsigned limit = base + ((theMem[base + 1519] & 0x20) ? 1543 : 1545);
        theMem[limit] = theMem[base + 801];
        theMem[limit + 1] = theMem[base + 802];
        theMem[base + 1500] = 0;
    }
    else if (WRITTEN(1519) && cmd == 3 && (theMem[base + 1519] & 0x10))
    {
        theMem[base + 1500] = 0;
    }
#undef WRITTEN
}

static void RunStep(int axis, double now)
{
    unsigned base = theScopes[axis].base, cmd = theMem[base + 1500];
    unsigned end = cmd == 13 ? 4 : cmd == 14 ? 3 : cmd == 15 ? 2 : 0;
    if (end == 0 || now - theRunSince[axis] < 200) return;
    theRunSince[axis] = now;
    if (++theMem[base + 1539] >= end) theMem[base + 1500] = 0;
}

/* ---------- cam blocks (Pn900 / Pn901) ---------- */

/* The cam table in RAM (Pn32768..49151) and the 16 blocks of the drive's flash. A command written
 * to Pn901 is done at once, then Pn901 reads 0: 1 saves the table into block Pn900, 2 loads block
 * Pn900 into the table, 3 formats (clears) block Pn900, 4 formats every block. */
#define CAM_TABLE 32768u
#define CAM_WORDS 16384u
static uint16_t theCamBlocks[16][CAM_WORDS];

static void CamBlockControl(unsigned addr, unsigned count)
{
    unsigned block = theMem[900] & 15, cmd = theMem[901];
    if (!Written(addr, count, 901) || cmd == 0) return;
    if (cmd == 1) memcpy(theCamBlocks[block], &theMem[CAM_TABLE], sizeof theCamBlocks[0]);
    if (cmd == 2) memcpy(&theMem[CAM_TABLE], theCamBlocks[block], sizeof theCamBlocks[0]);
    if (cmd == 3) memset(theCamBlocks[block], 0, sizeof theCamBlocks[0]);
    if (cmd == 4) memset(theCamBlocks, 0, sizeof theCamBlocks);
    theMem[901] = 0;
}

/* ---------- drive commands ---------- */

/* The state the drive shows after the control workers' command words: Pn1521 sets, Pn1522 clears
 * bit 0 servo on (status Pn1046 bit 1) and bit 1 emergency stop (alarm 50 in Pn1200); Pn1521 bits
 * 2/3 (reset multi-turn count / encoder alarms) are reported done in Pn1046 bits 2/3, bit 2 clears
 * the turn count Pn1018-1019. Pn1294 = 1 confirms the alarm (not 50); Pn1517 = A501h after
 * Pn1515 = A8A1h reboots, clearing the reboot-needed flag Pn1030. */
static void CommandControl(int axis, unsigned addr, unsigned count)
{
    uint16_t *pn = &theMem[theScopes[axis].base];
#define WRITTEN(p) Written(addr, count, theScopes[axis].base + (p))
    if (WRITTEN(1521))
    {
        if (pn[1521] & 1) pn[1046] |= 2;
        if (pn[1521] & 2) pn[1200] = 50;
        pn[1046] = (uint16_t)((pn[1046] & ~0xC) | (pn[1521] & 0xC));
        if (pn[1521] & 4) pn[1018] = pn[1019] = 0;
    }
    if (WRITTEN(1522))
    {
        if (pn[1522] & 1) pn[1046] &= ~2;
        if ((pn[1522] & 2) && pn[1200] == 50) pn[1200] = 0;
    }
    if (WRITTEN(1294) && pn[1294] == 1 && pn[1200] != 50) pn[1200] = 0;
    if (WRITTEN(1517) && pn[1517] == 0xA501 && pn[1515] == 0xA8A1) pn[1030] = 0;
    if (WRITTEN(4) && pn[4] == 1) memset(&pn[1201], 0, 75 * sizeof(uint16_t)); /* clear alarm history */
    if (WRITTEN(1210) && pn[1210] == 1) pn[1200] = 0;                        /* 300 series alarm confirm */
#undef WRITTEN
}

/* ---------- programming-port frames ---------- */

static void Send(const uint8_t *data, size_t size)
{
    while (size > 0)
    {
        ssize_t n = write(theMaster, data, size);
        if (n < 0)
        {
            if (errno == EAGAIN || errno == EINTR) { usleep(1000); continue; }
            return;
        }
        data += n;
        size -= (size_t)n;
    }
}

static void SendByte(uint8_t b) { Send(&b, 1); }

static int Hex(const uint8_t *s, int digits)
{
    int v = 0, i;
    for (i = 0; i < digits; i++)
    {
        int d = s[i] >= '0' && s[i] <= '9' ? s[i] - '0' : s[i] >= 'A' && s[i] <= 'F' ? s[i] - 'A' + 10 : -1;
        if (d < 0) return -1;
        v = v * 16 + d;
    }
    return v;
}

static uint8_t MemByte(unsigned byteIdx)
{
    uint16_t w = theMem[(byteIdx / 2) & 0xFFFF];
    return (byteIdx & 1) ? (uint8_t)(w >> 8) : (uint8_t)w;
}

static void SetMemByte(unsigned byteIdx, uint8_t b)
{
    uint16_t *w = &theMem[(byteIdx / 2) & 0xFFFF];
    *w = (byteIdx & 1) ? (uint16_t)((*w & 0x00FF) | (b << 8)) : (uint16_t)((*w & 0xFF00) | b);
}

static void ReplyRead(unsigned addr, unsigned count)
{
    static uint8_t frame[2 * 2 * PN_COUNT + 8];
    static const char hex[] = "0123456789ABCDEF";
    size_t i = 0, j;
    unsigned sum = 0;
    frame[i++] = STX;
    for (j = 0; j < count; j++)
    {
        uint8_t b = MemByte(addr * 2 + (unsigned)j);
        frame[i++] = (uint8_t)hex[b >> 4];
        frame[i++] = (uint8_t)hex[b & 0xF];
    }
    frame[i++] = ETX;
    for (j = 1; j < i; j++) sum += frame[j];
    frame[i++] = (uint8_t)hex[(sum >> 4) & 0xF];
    frame[i++] = (uint8_t)hex[sum & 0xF];
    Send(frame, i);
}

static void SetBaudrate(int idx)
{
    theBaudrate = theBaudrates[idx];
    printf("DriveSim: baudrate %d\n", theBaudrate);
    fflush(stdout);
}

/* Handles the frame STX body ETX sum(2); body = frame + 1, size bytes up to ETX. */
static void Request(const uint8_t *body, int size, const uint8_t *sumDigits)
{
    unsigned sum = ETX;
    int i, addr, count;
    for (i = 0; i < size; i++) sum += body[i];
    if (Hex(sumDigits, 2) != (int)(sum & 0xFF)) { SendByte(NAK); return; }

    if (body[0] == '2' && size == 3)
    {
        int idx = Hex(body + 1, 2);
        if (idx < 0 || idx >= (int)(sizeof theBaudrates / sizeof theBaudrates[0])) { SendByte(NAK); return; }
        SendByte(ACK);
        SetBaudrate(idx);
        return;
    }
    if ((body[0] != '0' && body[0] != '1') || size < 11) { SendByte(NAK); return; }
    addr = Hex(body + 3, 4);
    count = Hex(body + 7, 4);
    if (addr < 0 || count < 0 || addr * 2 + count > PN_COUNT * 2) { SendByte(NAK); return; }

    if (body[0] == '0')
    {
        if (size != 11) { SendByte(NAK); return; }
        ReplyRead((unsigned)addr, (unsigned)count);
        return;
    }
    if (size != 11 + 2 * count || (addr <= 1335 && addr * 2 + count > 1325 * 2)) { SendByte(NAK); return; }
    for (i = 0; i < count; i++)
    {
        int b = Hex(body + 11 + 2 * i, 2);
        if (b < 0) { SendByte(NAK); return; }
        SetMemByte((unsigned)(addr * 2 + i), (uint8_t)b);
    }
    SendByte(ACK);
    CamBlockControl((unsigned)addr, (unsigned)count);
    for (i = 0; i < theAxes; i++)
    {
        unsigned ctrl = theScopes[i].base + 1417;
        if (Written((unsigned)addr, (unsigned)count, ctrl)) ScopeControl(&theScopes[i], theMem[ctrl]);
        RunControl(i, (unsigned)addr, (unsigned)count);
        CommandControl(i, (unsigned)addr, (unsigned)count);
        /* a command word in Pn1514 (motor data save / confirm) is reported done by its echo in Pn1518 */
        ctrl = theScopes[i].base + 1514;
        if (Written((unsigned)addr, (unsigned)count, ctrl)) theMem[ctrl + 4] = theMem[ctrl];
        /* pole detection (Pn1500 = 8) ends at once: done in Pn1047 = 0 and Pn1550 = 6, Pn1500 idle */
        ctrl = theScopes[i].base + 1500;
        if (Written((unsigned)addr, (unsigned)count, ctrl) && theMem[ctrl] == 8)
        {
            theMem[ctrl - 1500 + 1047] = 0;
            theMem[ctrl - 1500 + 1550] = 6;
            theMem[ctrl] = 0;
        }
    }
}

/* Collects the bytes of the host: ENQ alone, or STX ... ETX sum(2). */
static void Receive(const uint8_t *data, int size)
{
    static uint8_t frame[2 * 2 * PN_COUNT + 32];
    static int len = -1, etxAt = -1;
    int i;
    for (i = 0; i < size; i++)
    {
        uint8_t b = data[i];
        if (len < 0)
        {
            if (b == ENQ) SendByte(ACK);
            else if (b == STX) { len = 0; etxAt = -1; }
            continue;
        }
        if (len >= (int)sizeof frame) { len = -1; continue; }
        frame[len++] = b;
        if (etxAt < 0 && b == ETX) etxAt = len - 1;
        if (etxAt >= 0 && len == etxAt + 3)
        {
            Request(frame, etxAt, frame + etxAt + 1);
            len = -1;
        }
    }
}

/* Baudrate the host has set on the port. */
static int HostBaudrate(void)
{
    struct termios tio;
    speed_t speed;
    size_t i;
    if (tcgetattr(theMaster, &tio) != 0) return 0;
    speed = cfgetospeed(&tio);
    for (i = 0; i < sizeof theSpeeds / sizeof theSpeeds[0]; i++)
        if (theSpeeds[i] == speed) return theBaudrates[i];
    return 0;
}

int main(int argc, char **argv)
{
    int i, slave;
    float freq;
    struct termios tio;
    char *pts;

    for (i = 1; i < argc; i++)
    {
        unsigned addr;
        long value;
        if (strcmp(argv[i], "-l") == 0 && i + 1 < argc) theLink = argv[++i];
        else if (strcmp(argv[i], "-b") == 0 && i + 1 < argc) theBaudrate = atoi(argv[++i]);
        else if (strcmp(argv[i], "-f") == 0 && i + 1 < argc) theFreqKHz = atof(argv[++i]);
        else if (sscanf(argv[i], "%u=%ld", &addr, &value) == 2 && addr < PN_COUNT) theMem[addr] = (uint16_t)value;
        else
        {
            fprintf(stderr, "usage: DriveSim [-l LINK] [-b BAUD] [-f KHZ] [PN=VALUE ...]\n");
            return 2;
        }
    }
    theAxes = theMem[1330] == 84 ? 2 : 1;
    freq = (float)theFreqKHz;
    for (i = 0; i < 2; i++)
    {
        unsigned base = theScopes[i].base;
        memcpy(&theMem[base + 1025], &freq, 4); /* little-endian: low word first */
    }

    theMaster = posix_openpt(O_RDWR | O_NOCTTY);
    if (theMaster < 0 || grantpt(theMaster) != 0 || unlockpt(theMaster) != 0 || (pts = ptsname(theMaster)) == NULL)
    {
        perror("DriveSim: pty");
        return 1;
    }
    /* The drive keeps the port open itself, so the host may open and close it at will. */
    slave = open(pts, O_RDWR | O_NOCTTY);
    if (slave < 0 || tcgetattr(slave, &tio) != 0)
    {
        perror("DriveSim: pty");
        return 1;
    }
    cfmakeraw(&tio);
    cfsetispeed(&tio, B19200);
    cfsetospeed(&tio, B19200);
    tcsetattr(slave, TCSANOW, &tio);

    {
        struct stat st;
        if (lstat(theLink, &st) == 0 && !S_ISLNK(st.st_mode))
        {
            fprintf(stderr, "DriveSim: %s exists and is not a link\n", theLink);
            return 1;
        }
        unlink(theLink);
        if (symlink(pts, theLink) != 0)
        {
            perror("DriveSim: link");
            return 1;
        }
    }
    signal(SIGINT, Quit);
    signal(SIGTERM, Quit);
    signal(SIGHUP, Quit);
    printf("DriveSim: %s -> %s at %d baud\n", theLink, pts, theBaudrate);
    fflush(stdout);

    for (;;)
    {
        struct pollfd pfd = { theMaster, POLLIN, 0 };
        uint8_t buf[4096];
        if (poll(&pfd, 1, 5) > 0 && (pfd.revents & POLLIN))
        {
            ssize_t n = read(theMaster, buf, sizeof buf);
            if (n > 0 && HostBaudrate() == theBaudrate) Receive(buf, (int)n);
        }
        ScopeRun(&theScopes[0], NowMs());
        if (theAxes > 1) ScopeRun(&theScopes[1], NowMs());
        RunStep(0, NowMs());
        if (theAxes > 1) RunStep(1, NowMs());
    }
}
