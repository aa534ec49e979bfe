/*
 * Stand-in for the scanner device and its driver behind HydraSO.dll, which cannot be had here.
 * Built to libHydraSO.so beside the program, where mono finds it for DllImport("HydraSO.dll").
 *
 * The exports are the ones HandHeldScanner.cs declares. The device is a text file: the port that
 * ScannerOpenService receives names it, and each line of it is one trigger pull. A barcode line
 * is a scan, an empty line a no-read. Lines appended while the device is open are read too.
 * Results are UnifiedPOS codes; strings go back as BSTRs (length-prefixed UTF-16).
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define OK 0
#define E_CLOSED 101
#define E_NOTCLAIMED 103
#define E_DISABLED 105
#define E_ILLEGAL 106
#define E_NOHARDWARE 107
#define E_FAILURE 111
#define E_EXTENDED 114
#define EFIRMWARE_BAD_FILE 281

#define S_CLOSED 1
#define S_IDLE 2
#define S_BUSY 3

#define PS_UNKNOWN 2000
#define PS_ONLINE 2001

/* DirectIO commands, as the utility's app.config names them */
#define DIO_GET_BMP_IMAGE 1
#define DIO_GET_JPEG_IMAGE 2
#define DIO_GET_TIFFBIN_IMAGE 3
#define DIO_GET_TIFFGRAY_IMAGE 4
#define DIO_SERIAL_COMMAND 5
#define DIO_COMMAND_TIMEOUT 6
#define DIO_RAISE_ERROR_EVENT 7

typedef void (*int_cb)(int);
typedef void (*error_cb)(int, int, int, int *);

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int_cb data_cb, status_cb, stats_cb;
static error_cb err_cb;

static char log_file[1024];
static int poll_ms = 2000;

static char port[1024];
static long offset;
static int opened, claimed, enabled, data_enabled, frozen, auto_disable, decode_data;
static int power_notify, power_state, data_count, symbology, result_ext;
static int pending_status, updating, command_timeout, good_scans, no_reads, generation;
static char scan_data[4096], scan_label[4096], health_text[256];
static char firmware[64] = "1.0.0";

/* a BSTR: 4-byte byte length, UTF-16 text, terminator; never freed, as the caller frees none */
static void *bstr(const char *s)
{
    size_t n = strlen(s);
    uint32_t *p = malloc(4 + 2 * n + 2);
    uint16_t *w = (uint16_t *)(p + 1);
    p[0] = (uint32_t)(2 * n);
    for (size_t i = 0; i < n; i++)
        w[i] = (unsigned char)s[i];
    w[n] = 0;
    return w;
}

static void copy(char *dst, size_t size, const char *src)
{
    snprintf(dst, size, "%s", src ? src : "");
}

static void trim(char *s)
{
    size_t n = strlen(s);
    while (n && (s[n - 1] == ' ' || s[n - 1] == '\r' || s[n - 1] == '\n'))
        s[--n] = 0;
}

static int symbology_of(const char *line)
{
    size_t n = strlen(line);
    for (size_t i = 0; i < n; i++)
        if (line[i] < '0' || line[i] > '9')
            return 110; /* Code 128 */
    switch (n) {
    case 13: return 104; /* EAN-13 */
    case 12: return 101; /* UPC-A */
    case 8: return 103;  /* EAN-8 */
    default: return 110;
    }
}

static void sleep_ms(int ms)
{
    struct timespec t = {ms / 1000, (ms % 1000) * 1000000L};
    nanosleep(&t, NULL);
}

/* next complete line of the device file into buf; 1 when one was read */
static int next_line(char *buf, size_t size)
{
    FILE *f = fopen(port, "r");
    int got = 0;
    if (!f)
        return 0;
    if (fseek(f, offset, SEEK_SET) == 0 && fgets(buf, (int)size, f) && strchr(buf, '\n')) {
        offset = ftell(f);
        trim(buf);
        got = 1;
    }
    fclose(f);
    return got;
}

static void drop_input(void)
{
    FILE *f = fopen(port, "r");
    if (f) {
        fseek(f, 0, SEEK_END);
        offset = ftell(f);
        fclose(f);
    }
    data_count = 0;
}

/* the device's own thread: status it owes, then one trigger pull per poll */
static void *poll_thread(void *arg)
{
    int mine = (int)(intptr_t)arg;
    for (;;) {
        char line[4096];
        int status = 0, scanned = 0, noread = 0;
        sleep_ms(poll_ms > 0 ? poll_ms : 2000);
        pthread_mutex_lock(&lock);
        if (!opened || generation != mine) {
            pthread_mutex_unlock(&lock);
            return NULL;
        }
        status = pending_status;
        pending_status = 0;
        if (claimed && enabled && data_enabled && !frozen && next_line(line, sizeof line)) {
            if (line[0]) {
                copy(scan_data, sizeof scan_data, line);
                copy(scan_label, sizeof scan_label, decode_data ? line : "");
                symbology = symbology_of(line);
                data_count++;
                good_scans++;
                data_enabled = 0;
                if (auto_disable)
                    enabled = 0;
                scanned = 1;
            } else {
                no_reads++;
                noread = 1;
            }
        }
        int_cb d = data_cb, s = status_cb, st = stats_cb;
        pthread_mutex_unlock(&lock);
        if (status && s)
            s(status);
        if (scanned && d)
            d(1);
        if (scanned && st)
            st(1);
        if (noread && st)
            st(2);
    }
}

static void *firmware_thread(void *arg)
{
    char *version = arg;
    int_cb s;
    sleep_ms(200);
    pthread_mutex_lock(&lock);
    s = opened ? status_cb : NULL;
    pthread_mutex_unlock(&lock);
    if (s)
        s(2100);
    sleep_ms(200);
    pthread_mutex_lock(&lock);
    copy(firmware, sizeof firmware, version);
    updating = 0;
    s = opened ? status_cb : NULL;
    pthread_mutex_unlock(&lock);
    free(version);
    if (s)
        s(2200);
    return NULL;
}

void ScannerInit(int app, char *debugType, char *logFile, char *fwDebugLevel, char *fwDebugType,
                 char *fwDebugFile, char *fwProtocolFile, char *sdkLogLevel, char *devicePollFq)
{
    pthread_mutex_lock(&lock);
    copy(log_file, sizeof log_file, logFile);
    trim(log_file);
    if (devicePollFq && atoi(devicePollFq) > 0)
        poll_ms = atoi(devicePollFq);
    pthread_mutex_unlock(&lock);
}

void ScannerLogMessage(char *msg)
{
    pthread_mutex_lock(&lock);
    if (log_file[0]) {
        FILE *f = fopen(log_file, "a");
        if (f) {
            fprintf(f, "%s\n", msg ? msg : "");
            fclose(f);
        }
    }
    pthread_mutex_unlock(&lock);
}

void ScannerInitClosedVars(void)
{
    pthread_mutex_lock(&lock);
    claimed = enabled = data_enabled = frozen = auto_disable = decode_data = 0;
    power_notify = 0;
    power_state = PS_UNKNOWN;
    data_count = symbology = result_ext = pending_status = 0;
    scan_data[0] = scan_label[0] = 0;
    pthread_mutex_unlock(&lock);
}

void Set_DataEventFP(int_cb f) { data_cb = f; }
void Set_StatusEventFP(int_cb f) { status_cb = f; }
void Set_ErrorEventFP(error_cb f) { err_cb = f; }
void Set_DirectIOFP(void *f) { (void)f; /* never called back: mono cannot marshal its argument */ }
void Set_UpdateStatisticsFP(int_cb f) { stats_cb = f; }

int ScannerOpenService(char *deviceName, char *autodetect, char *portName, char *infiniteTimeout,
                       char *commandTimeout, char *scanDataOpt, char *gs1DataBar)
{
    pthread_t t;
    if (!portName || access(portName, R_OK) != 0)
        return E_NOHARDWARE;
    pthread_mutex_lock(&lock);
    copy(port, sizeof port, portName);
    offset = 0;
    opened = 1;
    command_timeout = commandTimeout ? atoi(commandTimeout) : 0;
    good_scans = no_reads = 0;
    generation++;
    pthread_create(&t, NULL, poll_thread, (void *)(intptr_t)generation);
    pthread_detach(t);
    pthread_mutex_unlock(&lock);
    return OK;
}

int ScannerCloseService(void)
{
    pthread_mutex_lock(&lock);
    int r = opened ? OK : E_CLOSED;
    opened = claimed = enabled = data_enabled = 0;
    generation++;
    /* the service's callbacks go with it */
    data_cb = status_cb = stats_cb = NULL;
    err_cb = NULL;
    pthread_mutex_unlock(&lock);
    return r;
}

int ScannerClaimDevice(int timeout)
{
    pthread_mutex_lock(&lock);
    int r = !opened ? E_CLOSED : access(port, R_OK) != 0 ? E_NOHARDWARE : OK;
    if (r == OK)
        claimed = 1;
    pthread_mutex_unlock(&lock);
    return r;
}

int ScannerReleaseDevice(void)
{
    pthread_mutex_lock(&lock);
    int r = !opened ? E_CLOSED : !claimed ? E_ILLEGAL : OK;
    if (r == OK) {
        claimed = enabled = 0;
        power_state = PS_UNKNOWN;
    }
    pthread_mutex_unlock(&lock);
    return r;
}

int ScannerGetPropertyNumber(int id)
{
    pthread_mutex_lock(&lock);
    int v = 0;
    switch (id) {
    case 1: v = claimed; break;
    case 2: v = data_enabled; break;
    case 3: v = enabled; break;
    case 4: v = frozen; break;
    case 7: v = result_ext; break;
    case 9: v = !opened ? S_CLOSED : updating ? S_BUSY : S_IDLE; break;
    case 10: v = auto_disable; break;
    case 12: v = data_count; break;
    case 13: v = power_notify; break;
    case 14: v = power_state; break;
    case 501: v = 1; break; /* standard power reporting */
    case 502: case 503: case 504: case 505: v = 1; break;
    case 10001: v = decode_data; break;
    case 10002: v = symbology; break;
    }
    pthread_mutex_unlock(&lock);
    return v;
}

int ScannerSetPropertyNumber(int id, int value)
{
    pthread_mutex_lock(&lock);
    int r = OK;
    if (!opened)
        r = E_CLOSED;
    else if (id == 3) {
        if (!claimed)
            r = E_NOTCLAIMED;
        else {
            if (value && !enabled && power_notify) {
                power_state = PS_ONLINE;
                pending_status = PS_ONLINE;
            }
            enabled = value != 0;
        }
    } else if (id == 2)
        data_enabled = value != 0;
    else if (id == 4)
        frozen = value != 0;
    else if (id == 10)
        auto_disable = value != 0;
    else if (id == 10001)
        decode_data = value != 0;
    else if (id == 13) {
        if (enabled)
            r = E_ILLEGAL;
        else {
            power_notify = value != 0;
            if (!power_notify)
                power_state = PS_UNKNOWN;
        }
    } else
        r = E_ILLEGAL;
    pthread_mutex_unlock(&lock);
    return r;
}

void *ScannerGetPropertyString(int id)
{
    char text[4096] = "";
    pthread_mutex_lock(&lock);
    switch (id) {
    case 1000001: copy(text, sizeof text, health_text); break;
    case 1000002: snprintf(text, sizeof text, "Scanner stand-in reading %s", port); break;
    case 1000003: snprintf(text, sizeof text, "Scanner stand-in, firmware %s", firmware); break;
    case 1010001: copy(text, sizeof text, scan_data); break;
    case 1010002: copy(text, sizeof text, scan_label); break;
    }
    pthread_mutex_unlock(&lock);
    return bstr(text);
}

int ScannerSetPropertyString(int id, char *value)
{
    return E_ILLEGAL;
}

int ScannerClearInput(void)
{
    pthread_mutex_lock(&lock);
    int r = opened ? (claimed ? OK : E_NOTCLAIMED) : E_CLOSED;
    if (r == OK)
        drop_input();
    pthread_mutex_unlock(&lock);
    return r;
}

int ScannerClearInputProperties(void)
{
    pthread_mutex_lock(&lock);
    int r = opened ? (claimed ? OK : E_NOTCLAIMED) : E_CLOSED;
    if (r == OK) {
        scan_data[0] = scan_label[0] = 0;
        symbology = 0;
    }
    pthread_mutex_unlock(&lock);
    return r;
}

/* claimed and enabled, as the methods that talk to the device need */
static int ready(void)
{
    return !opened ? E_CLOSED : !claimed ? E_NOTCLAIMED : !enabled ? E_DISABLED : OK;
}

int ScannerCheckHealth(int level)
{
    static const char *names[] = {"", "Internal", "External", "Interactive"};
    pthread_mutex_lock(&lock);
    int r = ready();
    if (r == OK && (level < 1 || level > 3))
        r = E_ILLEGAL;
    if (r == OK) {
        int present = access(port, R_OK) == 0;
        snprintf(health_text, sizeof health_text, "%s HCheck: %s", names[level],
                 present ? "Successful" : "Failed, no hardware");
        if (!present)
            r = E_NOHARDWARE;
    }
    pthread_mutex_unlock(&lock);
    return r;
}

/* the version a firmware file carries: its first line */
static int firmware_version(const char *path, char *version, size_t size)
{
    FILE *f = path ? fopen(path, "r") : NULL;
    if (!f)
        return 0;
    if (!fgets(version, (int)size, f))
        version[0] = 0;
    fclose(f);
    trim(version);
    return 1;
}

int ScannerUpdateFirmware(char *path)
{
    char version[64];
    pthread_t t;
    pthread_mutex_lock(&lock);
    int r = ready();
    if (r == OK && !firmware_version(path, version, sizeof version)) {
        result_ext = EFIRMWARE_BAD_FILE;
        r = E_EXTENDED;
    }
    if (r == OK)
        updating = 1;
    pthread_mutex_unlock(&lock);
    if (r == OK) {
        pthread_create(&t, NULL, firmware_thread, strdup(version));
        pthread_detach(t);
    }
    return r;
}

/* dotted numbers compared part by part: -1, 0, 1, or 2 when either is not a version */
static int compare_versions(const char *a, const char *b)
{
    while (*a || *b) {
        char *ea, *eb;
        long x = strtol(a, &ea, 10), y = strtol(b, &eb, 10);
        if (ea == a || eb == b)
            return 2;
        if (x != y)
            return x < y ? -1 : 1;
        a = *ea == '.' ? ea + 1 : ea;
        b = *eb == '.' ? eb + 1 : eb;
        if ((*ea && *ea != '.') || (*eb && *eb != '.'))
            return 2;
    }
    return 0;
}

int ScannerCompareFirmwareVersion(char *path, int *result)
{
    char version[64];
    pthread_mutex_lock(&lock);
    int r = ready();
    if (r == OK && !firmware_version(path, version, sizeof version)) {
        result_ext = EFIRMWARE_BAD_FILE;
        r = E_EXTENDED;
    }
    if (r == OK) {
        int c = version[0] ? compare_versions(version, firmware) : 3;
        *result = c == 3 ? 5 : c == 2 ? 4 : c + 2; /* unknown, different, older/same/newer */
    }
    pthread_mutex_unlock(&lock);
    return r;
}

static void append(char **p, const char *text)
{
    size_t n = strlen(text);
    memcpy(*p, text, n);
    *p += n;
}

/* names asked, comma separated in ASCII; answer in UTF-16 XML, zero filled to 4096 bytes */
int ScannerRetrieveStatistics(unsigned char *buffer)
{
    char names[4096], xml[2048], entry[256], *p = xml;
    pthread_mutex_lock(&lock);
    int r = ready();
    if (r == OK) {
        copy(names, sizeof names, (char *)buffer);
        append(&p, "<?xml version=\"1.0\"?><UPOSStat version=\"1.12.0\"><Event>");
        if (strstr(names, "U_GOODSCANCOUNT")) {
            snprintf(entry, sizeof entry, "<Parameter><Name>U_GOODSCANCOUNT</Name><Value>%d</Value></Parameter>", good_scans);
            append(&p, entry);
        }
        if (strstr(names, "M_NOREADCOUNT")) {
            snprintf(entry, sizeof entry, "<ManufacturerSpecific><Name>M_NOREADCOUNT</Name><Value>%d</Value></ManufacturerSpecific>", no_reads);
            append(&p, entry);
        }
        append(&p, "</Event></UPOSStat>");
        for (size_t i = 0; i < 2048; i++) {
            buffer[2 * i] = i < (size_t)(p - xml) ? (unsigned char)xml[i] : 0;
            buffer[2 * i + 1] = 0;
        }
    }
    pthread_mutex_unlock(&lock);
    return r;
}

/* a blank white 24-bit BMP of the given size into buffer; its byte count, or 0 when too small */
static int blank_bmp(unsigned char *buffer, int size, int width, int height)
{
    int row = (width * 3 + 3) & ~3, total = 54 + row * height;
    uint32_t header[] = {total, 0, 54, 40, width, height};
    if (!buffer || size < total)
        return 0;
    memset(buffer, 0xFF, total);
    buffer[0] = 'B';
    buffer[1] = 'M';
    memcpy(buffer + 2, header, sizeof header);
    buffer[26] = 1;
    buffer[27] = 0;
    buffer[28] = 24;
    memset(buffer + 29, 0, 25);
    return total;
}

/* data in is the buffer's size in bytes, data out the count of bytes answered */
int ScannerDirectIO2(int command, int *data, unsigned char *buffer)
{
    int r = OK;
    switch (command) {
    case DIO_GET_BMP_IMAGE:
    case DIO_GET_JPEG_IMAGE:
    case DIO_GET_TIFFBIN_IMAGE:
    case DIO_GET_TIFFGRAY_IMAGE:
        pthread_mutex_lock(&lock);
        r = ready();
        pthread_mutex_unlock(&lock);
        if (r == OK) {
            *data = blank_bmp(buffer, *data, 64, 48);
            r = *data ? OK : E_ILLEGAL;
        }
        return r;
    case DIO_SERIAL_COMMAND: {
        /* the command, NUL terminated, comes back followed by the device's ACK byte */
        pthread_mutex_lock(&lock);
        r = ready();
        pthread_mutex_unlock(&lock);
        if (r != OK)
            return r;
        int n = buffer ? (int)strnlen((char *)buffer, *data > 0 ? (size_t)*data : 0) : 0;
        if (n == 0 || n + 2 > *data)
            return E_ILLEGAL;
        buffer[n] = 0x06;
        buffer[n + 1] = 0;
        *data = n + 1;
        return OK;
    }
    case DIO_COMMAND_TIMEOUT:
        pthread_mutex_lock(&lock);
        r = opened ? OK : E_CLOSED;
        if (r == OK && *data < 0)
            r = E_ILLEGAL;
        if (r == OK)
            command_timeout = *data;
        pthread_mutex_unlock(&lock);
        return r;
    case DIO_RAISE_ERROR_EVENT: {
        int response = 12; /* clear, the UnifiedPOS default for input errors */
        pthread_mutex_lock(&lock);
        r = ready();
        error_cb e = err_cb;
        pthread_mutex_unlock(&lock);
        if (r != OK)
            return r;
        if (e)
            e(E_FAILURE, 0, 2, &response);
        pthread_mutex_lock(&lock);
        if (response == 12)
            drop_input();
        pthread_mutex_unlock(&lock);
        return OK;
    }
    default:
        return E_ILLEGAL;
    }
}
