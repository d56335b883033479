/*
 * Stand-in for a USB HID device and for the parts of Windows' HID stack that src/Hid.cs calls
 * (setupapi.dll, hid.dll, kernel32). Built as libhid.so, with libsetupapi.so and libkernel32.so
 * as links to it, so that Mono finds it through LD_LIBRARY_PATH. It is not Windows: it holds two
 * loopback devices, and each output report written to a handle is read back on that handle as
 * its next input report. While the file named by the environment variable WINHID_UNPLUG exists,
 * the devices are gone: they are not listed, do not open, and reads and writes fail.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

typedef int BOOL;
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;

typedef struct {
    const char *path;
    uint16_t vid, pid, version, reportLength;
    const char *manufacturer, *product, *serial;
} device_t;

static const device_t devices[] = {
    { "\\\\?\\hid#vid_1209&pid_0001#7&1a2b3c4d&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}",
      0x1209, 0x0001, 0x0100, 65, "Stand-in", "Loopback 64", "SN0001" },
    { "\\\\?\\hid#vid_1209&pid_0002#7&5e6f7a8b&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}",
      0x1209, 0x0002, 0x0200, 33, "Stand-in", "Loopback 32", "SN0002" },
};
#define DEVICE_COUNT (sizeof(devices) / sizeof(devices[0]))
#define QUEUE_SIZE 256

typedef struct {
    const device_t *dev;
    uint8_t queue[QUEUE_SIZE][65];
    int head, count, cancelled;
    pthread_mutex_t lock;
    pthread_cond_t changed;
} handle_t;

#define INVALID_HANDLE_VALUE ((void *)(intptr_t)-1)

static int unplugged(void)
{
    const char *flag = getenv("WINHID_UNPLUG");
    return flag && access(flag, F_OK) == 0;
}

/* hid.dll */

void HidD_GetHidGuid(GUID *guid)
{
    static const GUID hid = { 0x4d1e55b2, 0xf16f, 0x11cf, { 0x88, 0xcb, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 } };
    *guid = hid;
}

typedef struct { uint32_t Size; uint16_t VendorID, ProductID, VersionNumber; } HIDD_ATTRIBUTES;

BOOL HidD_GetAttributes(handle_t *h, HIDD_ATTRIBUTES *attributes)
{
    attributes->VendorID = h->dev->vid;
    attributes->ProductID = h->dev->pid;
    attributes->VersionNumber = h->dev->version;
    return 1;
}

BOOL HidD_GetPreparsedData(handle_t *h, const device_t **preparsed)
{
    *preparsed = h->dev;
    return 1;
}

BOOL HidD_FreePreparsedData(const device_t *preparsed)
{
    return 1;
}

typedef struct {
    uint16_t Usage, UsagePage, InputReportByteLength, OutputReportByteLength, FeatureReportByteLength;
    uint16_t Reserved[27];
} HIDP_CAPS;

int HidP_GetCaps(const device_t *preparsed, HIDP_CAPS *caps)
{
    memset(caps, 0, sizeof(*caps));
    caps->UsagePage = 0xff00;
    caps->Usage = 1;
    caps->InputReportByteLength = preparsed->reportLength;
    caps->OutputReportByteLength = preparsed->reportLength;
    return 0x00110000; /* HIDP_STATUS_SUCCESS */
}

/* The string calls answer in UTF-16, as Windows does. */
static BOOL wide(const char *s, uint16_t *buffer, uint32_t length)
{
    size_t n = strlen(s);
    if ((n + 1) * 2 > length)
        return 0;
    for (size_t i = 0; i <= n; i++)
        buffer[i] = (uint8_t)s[i];
    return 1;
}

BOOL HidD_GetManufacturerString(handle_t *h, uint16_t *buffer, uint32_t length) { return wide(h->dev->manufacturer, buffer, length); }
BOOL HidD_GetProductString(handle_t *h, uint16_t *buffer, uint32_t length) { return wide(h->dev->product, buffer, length); }
BOOL HidD_GetSerialNumberString(handle_t *h, uint16_t *buffer, uint32_t length) { return wide(h->dev->serial, buffer, length); }

/* setupapi.dll */

typedef struct { uint32_t cbSize; GUID InterfaceClassGuid; uint32_t Flags; uintptr_t Reserved; } SP_DEVICE_INTERFACE_DATA;

void *SetupDiGetClassDevs(const GUID *guid, const char *enumerator, void *parent, uint32_t flags)
{
    return (void *)devices;
}

BOOL SetupDiEnumDeviceInterfaces(void *set, void *info, const GUID *guid, uint32_t index, SP_DEVICE_INTERFACE_DATA *data)
{
    if (unplugged() || index >= DEVICE_COUNT)
        return 0;
    data->InterfaceClassGuid = *guid;
    data->Flags = 1; /* SPINT_ACTIVE */
    data->Reserved = index;
    return 1;
}

BOOL SetupDiGetDeviceInterfaceDetail(void *set, SP_DEVICE_INTERFACE_DATA *data, char *detail, uint32_t size, uint32_t *required, void *info)
{
    const char *path = devices[data->Reserved].path;
    *required = 4 + strlen(path) + 1;
    if (size < *required)
        return 0;
    strcpy(detail + 4, path);
    return 1;
}

BOOL SetupDiDestroyDeviceInfoList(void *set)
{
    return 1;
}

/* kernel32 */

void *CreateFile(const char *path, uint32_t access, uint32_t share, void *security, uint32_t creation, uint32_t flags, void *template)
{
    for (size_t i = 0; i < DEVICE_COUNT && !unplugged(); i++) {
        if (strcmp(path, devices[i].path) == 0) {
            handle_t *h = calloc(1, sizeof(handle_t));
            h->dev = &devices[i];
            pthread_mutex_init(&h->lock, NULL);
            pthread_cond_init(&h->changed, NULL);
            return h;
        }
    }
    return INVALID_HANDLE_VALUE;
}

/* Blocks until a report is queued; fails once the handle is cancelled or the device is gone. */
BOOL ReadFile(handle_t *h, uint8_t *buffer, uint32_t length, uint32_t *read, void *overlapped)
{
    BOOL ok = 0;
    *read = 0;
    pthread_mutex_lock(&h->lock);
    while (!h->cancelled && !unplugged()) {
        if (h->count > 0) {
            *read = length < h->dev->reportLength ? length : h->dev->reportLength;
            memcpy(buffer, h->queue[h->head], *read);
            h->head = (h->head + 1) % QUEUE_SIZE;
            h->count--;
            ok = 1;
            break;
        }
        struct timespec until;
        clock_gettime(CLOCK_REALTIME, &until);
        until.tv_nsec += 50000000;
        if (until.tv_nsec >= 1000000000) {
            until.tv_sec++;
            until.tv_nsec -= 1000000000;
        }
        pthread_cond_timedwait(&h->changed, &h->lock, &until);
    }
    pthread_mutex_unlock(&h->lock);
    return ok;
}

/* A write must be one whole output report; it is queued as the next input report. */
BOOL WriteFile(handle_t *h, const uint8_t *buffer, uint32_t length, uint32_t *written, void *overlapped)
{
    *written = 0;
    if (unplugged() || length != h->dev->reportLength)
        return 0;
    pthread_mutex_lock(&h->lock);
    if (h->count < QUEUE_SIZE) {
        memcpy(h->queue[(h->head + h->count) % QUEUE_SIZE], buffer, length);
        h->count++;
    }
    pthread_cond_signal(&h->changed);
    pthread_mutex_unlock(&h->lock);
    *written = length;
    return 1;
}

/* Unlike Windows, a cancel stays in force until the handle is closed. */
BOOL CancelIoEx(handle_t *h, void *overlapped)
{
    pthread_mutex_lock(&h->lock);
    h->cancelled = 1;
    pthread_cond_broadcast(&h->changed);
    pthread_mutex_unlock(&h->lock);
    return 1;
}

BOOL CloseHandle(handle_t *h)
{
    pthread_mutex_destroy(&h->lock);
    pthread_cond_destroy(&h->changed);
    free(h);
    return 1;
}
