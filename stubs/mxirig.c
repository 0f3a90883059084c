/*
 * Stand-in for the IRIG-B card's native driver library (mxirig.dll), which is not here.
 * It is written from the declarations and comments in mxirigcs/src/mxirigcs.cs alone.
 * One card, index 0, kept in memory for this process. What a wire or the board would feed
 * comes from the environment:
 *   MXIRIG_HWID    hardware ID of the card (default 7); 0 means no card
 *   MXIRIG_STATUS  signal status of every input (default 1, off line)
 *   MXIRIG_DI      digital input n is bit n (default 0)
 *   MXIRIG_FPGA    FPGA build date (default 0)
 * Each call that changes the card prints one line on stderr.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <time.h>

typedef int32_t BOOL;
#define TRUE 1
#define FALSE 0

/* Layout of mxirigcs.RTCTIME: seven Int32, then eight bytes. */
typedef struct {
    int32_t nanosec, sec, min, hour, mday, mon, year;
    unsigned char lsp, ls, dsp, dst, tzs, tzh, tz, tq;
} RTCTIME;

enum { TIMESRC_FIBER = 1, TIMESRC_PORT1 = 2, TIMESRC_UNKNOWN = 3 };
enum { PORT_UNKNOWN = 5, TYPE_UNKNOWN = 2, MODE_UNKNOWN = 4, PARITY_MODES = 3 };

#define MAX_HANDLES 256

static char opened[MAX_HANDLES];
static int lastHandle;

static int syncSource;
static int inputParity[2]; /* fiber, port 1 */
static int outputParity;
static int ppsWidth;
static int inType[PORT_UNKNOWN], inInvert[PORT_UNKNOWN];
static int outType[PORT_UNKNOWN], outMode[PORT_UNKNOWN], outInvert[PORT_UNKNOWN];
static int digitalOut[4];
static int64_t rtcOffsetNs;
static unsigned char rtcFlags[8]; /* lsp, ls, dsp, dst, tzs, tzh, tz, tq */

static long envValue(const char *name, long fallback)
{
    const char *s = getenv(name);
    return (s && *s) ? strtol(s, NULL, 0) : fallback;
}

static int valid(void *hDev)
{
    intptr_t h = (intptr_t)hDev;
    return h > 0 && h < MAX_HANDLES && opened[h];
}

static int64_t nowNs(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    return (int64_t)ts.tv_sec * 1000000000 + ts.tv_nsec;
}

void *mxIrigbOpen(int32_t index)
{
    if (index != 0 || envValue("MXIRIG_HWID", 7) == 0 || lastHandle == MAX_HANDLES - 1)
        return NULL;
    opened[++lastHandle] = 1;
    return (void *)(intptr_t)lastHandle;
}

void *mxIrigbClose(void *hDev)
{
    if (!valid(hDev))
        return NULL;
    opened[(intptr_t)hDev] = 0;
    return hDev;
}

BOOL mxIrigbGetHardwareID(void *hDev, int32_t *hwId)
{
    if (!valid(hDev))
        return FALSE;
    *hwId = (int32_t)envValue("MXIRIG_HWID", 7);
    return TRUE;
}

BOOL mxIrigbGetTime(void *hDev, RTCTIME *t)
{
    if (!valid(hDev))
        return FALSE;
    int64_t ns = nowNs() + rtcOffsetNs;
    time_t secs = (time_t)(ns / 1000000000);
    struct tm tm;
    gmtime_r(&secs, &tm);
    t->nanosec = (int32_t)(ns % 1000000000);
    t->sec = tm.tm_sec;
    t->min = tm.tm_min;
    t->hour = tm.tm_hour;
    t->mday = tm.tm_mday;
    t->mon = tm.tm_mon + 1;
    t->year = tm.tm_year + 1900;
    t->lsp = rtcFlags[0]; t->ls = rtcFlags[1]; t->dsp = rtcFlags[2]; t->dst = rtcFlags[3];
    t->tzs = rtcFlags[4]; t->tzh = rtcFlags[5]; t->tz = rtcFlags[6]; t->tq = rtcFlags[7];
    return TRUE;
}

BOOL mxIrigbSetTime(void *hDev, RTCTIME *t)
{
    if (!valid(hDev) || t->mday < 1 || t->mday > 31 || t->hour < 0 || t->hour > 23 ||
        t->min < 0 || t->min > 59 || t->sec < 0 || t->sec > 60)
        return FALSE;
    struct tm tm = { 0 };
    tm.tm_sec = t->sec; tm.tm_min = t->min; tm.tm_hour = t->hour;
    tm.tm_mday = t->mday; tm.tm_mon = t->mon - 1; tm.tm_year = t->year - 1900;
    rtcOffsetNs = (int64_t)timegm(&tm) * 1000000000 + t->nanosec - nowNs();
    rtcFlags[0] = t->lsp; rtcFlags[1] = t->ls; rtcFlags[2] = t->dsp; rtcFlags[3] = t->dst;
    rtcFlags[4] = t->tzs; rtcFlags[5] = t->tzh; rtcFlags[6] = t->tz; rtcFlags[7] = t->tq;
    fprintf(stderr, "mxIrigbSetTime %04d/%02d/%02d %02d:%02d:%02d.%09d lsp=%d ls=%d dsp=%d dst=%d tzs=%d tzh=%d tz=%d tq=%d\n",
            t->year, t->mon, t->mday, t->hour, t->min, t->sec, t->nanosec,
            t->lsp, t->ls, t->dsp, t->dst, t->tzs, t->tzh, t->tz, t->tq);
    return TRUE;
}

BOOL mxIrigbSyncTime(void *hDev, BOOL toFrom)
{
    RTCTIME t;
    if (!mxIrigbGetTime(hDev, &t))
        return FALSE;
    if (toFrom) {
        /* RTC to system: the machine's clock is left alone. */
        fprintf(stderr, "mxIrigbSyncTime RTC to system: would set %04d/%02d/%02d %02d:%02d:%02d UTC\n",
                t.year, t.mon, t.mday, t.hour, t.min, t.sec);
    } else {
        rtcOffsetNs = 0;
        fprintf(stderr, "mxIrigbSyncTime system to RTC\n");
    }
    return TRUE;
}

BOOL mxIrigbSetSyncTimeSrc(void *hDev, int32_t rtcSource)
{
    if (!valid(hDev) || rtcSource < 0 || rtcSource >= TIMESRC_UNKNOWN)
        return FALSE;
    syncSource = rtcSource;
    fprintf(stderr, "mxIrigbSetSyncTimeSrc source=%d\n", rtcSource);
    return TRUE;
}

BOOL mxIrigbGetSyncTimeSrc(void *hDev, int32_t *rtcSource)
{
    if (!valid(hDev))
        return FALSE;
    *rtcSource = syncSource;
    return TRUE;
}

BOOL mxIrigbGetSignalStatus(void *hDev, int32_t timeSource, int32_t *signalStatus)
{
    if (!valid(hDev) || (timeSource != TIMESRC_FIBER && timeSource != TIMESRC_PORT1))
        return FALSE;
    *signalStatus = (int32_t)envValue("MXIRIG_STATUS", 1);
    return TRUE;
}

BOOL mxIrigbSetInputParityCheckMode(void *hDev, int32_t dwSource, int32_t dwMode)
{
    if (!valid(hDev) || (dwSource != TIMESRC_FIBER && dwSource != TIMESRC_PORT1) ||
        dwMode < 0 || dwMode >= PARITY_MODES)
        return FALSE;
    inputParity[dwSource - TIMESRC_FIBER] = dwMode;
    fprintf(stderr, "mxIrigbSetInputParityCheckMode source=%d mode=%d\n", dwSource, dwMode);
    return TRUE;
}

BOOL mxIrigbGetInputParityCheckMode(void *hDev, int32_t dwSource, int32_t *pdwMode)
{
    if (!valid(hDev) || (dwSource != TIMESRC_FIBER && dwSource != TIMESRC_PORT1))
        return FALSE;
    *pdwMode = inputParity[dwSource - TIMESRC_FIBER];
    return TRUE;
}

BOOL mxIrigbSetOutputParityCheckMode(void *hDev, int32_t dwMode)
{
    if (!valid(hDev) || dwMode < 0 || dwMode >= PARITY_MODES)
        return FALSE;
    outputParity = dwMode;
    fprintf(stderr, "mxIrigbSetOutputParityCheckMode mode=%d\n", dwMode);
    return TRUE;
}

BOOL mxIrigbGetOutputParityCheckMode(void *hDev, int32_t *pdwMode)
{
    if (!valid(hDev))
        return FALSE;
    *pdwMode = outputParity;
    return TRUE;
}

BOOL mxIrigbSetPpsWidth(void *hDev, int32_t pulseWidth)
{
    if (!valid(hDev))
        return FALSE;
    ppsWidth = pulseWidth;
    fprintf(stderr, "mxIrigbSetPpsWidth width=%d\n", pulseWidth);
    return TRUE;
}

BOOL mxIrigbGetPpsWidth(void *hDev, int32_t *pulseWidth)
{
    if (!valid(hDev))
        return FALSE;
    *pulseWidth = ppsWidth;
    return TRUE;
}

BOOL mxIrigbSetInputSignalType(void *hDev, int32_t port, int32_t type, BOOL invert)
{
    if (!valid(hDev) || port < 0 || port >= PORT_UNKNOWN || type < 0 || type >= TYPE_UNKNOWN)
        return FALSE;
    inType[port] = type;
    inInvert[port] = invert;
    fprintf(stderr, "mxIrigbSetInputSignalType port=%d type=%d invert=%d\n", port, type, invert);
    return TRUE;
}

BOOL mxIrigbGetInputSignalType(void *hDev, int32_t port, int32_t *type, BOOL *invert)
{
    if (!valid(hDev) || port < 0 || port >= PORT_UNKNOWN)
        return FALSE;
    *type = inType[port];
    *invert = inInvert[port];
    return TRUE;
}

BOOL mxIrigbSetOutputSignalType(void *hDev, int32_t port, int32_t type, int32_t mode, BOOL invert)
{
    if (!valid(hDev) || port < 0 || port >= PORT_UNKNOWN || type < 0 || type >= TYPE_UNKNOWN ||
        mode < 0 || mode >= MODE_UNKNOWN)
        return FALSE;
    outType[port] = type;
    outMode[port] = mode;
    outInvert[port] = invert;
    fprintf(stderr, "mxIrigbSetOutputSignalType port=%d type=%d mode=%d invert=%d\n", port, type, mode, invert);
    return TRUE;
}

BOOL mxIrigbGetOutputSignalType(void *hDev, int32_t port, int32_t *type, int32_t *mode, BOOL *invert)
{
    if (!valid(hDev) || port < 0 || port >= PORT_UNKNOWN)
        return FALSE;
    *type = outType[port];
    *mode = outMode[port];
    *invert = outInvert[port];
    return TRUE;
}

BOOL mxIrigbSetDigitalOutputSignal(void *hDev, int32_t port, int32_t value)
{
    if (!valid(hDev) || port < 0 || port > 3)
        return FALSE;
    digitalOut[port] = value;
    fprintf(stderr, "mxIrigbSetDigitalOutputSignal port=%d value=%d\n", port, value);
    return TRUE;
}

BOOL mxIrigbGetDigitalOutputSignal(void *hDev, int32_t port, int32_t *value)
{
    if (!valid(hDev) || port < 0 || port > 3)
        return FALSE;
    *value = digitalOut[port];
    return TRUE;
}

BOOL mxIrigbGetDigitalInputSignal(void *hDev, int32_t port, int32_t *value)
{
    if (!valid(hDev) || port < 0 || port > 3)
        return FALSE;
    *value = (envValue("MXIRIG_DI", 0) >> port) & 1;
    return TRUE;
}

BOOL mxIrigbGetFpgaBuildDate(void *hDev, uint32_t *value)
{
    if (!valid(hDev))
        return FALSE;
    *value = (uint32_t)envValue("MXIRIG_FPGA", 0);
    return TRUE;
}
