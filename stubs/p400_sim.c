/*
 * Stand-in for the Windows DLLs hid.dll, setupapi.dll, kernel32.dll and wininet.dll, and for a
 * simulated P400 programmer behind them. Built into stubs/lib/libhid.so, libsetupapi.so,
 * libkernel32.so and libwininet.so (see stubs/Makefile), where Mono finds them through
 * LD_LIBRARY_PATH. It implements only the calls ManageHid, FormFwUpdate and RemoteFileAPI make.
 *
 * The device keeps real state: app or bootloader mode, versions, product SN, licence bitmap and
 * password state read from stubs/p400_device.txt, a new random SN at each power-up. It checks the
 * byte sum of each data packet, saves a received image file or firmware under stubs/received/,
 * drops the connection when it changes mode, and refuses every licence.
 * Test knobs (environment): P400_SIM_ABSENT=1 hides the device; P400_SIM_NOISE=<n> corrupts the
 * first arrival of packet n of each transfer (the device answers a checksum error).
 * The frame layout and command codes are a copy of CMDFrame in src/USBHID/P400/CMDFIlePackInfo.cs.
 * Mono's /etc/mono/config maps every kernel32.dll import to "__Internal" (the process's global
 * symbols), so on loading (as libhid.so, before any kernel32 call) this library makes its symbols
 * global.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>

/* ---- protocol (mirror of CMDFrame) ---- */
enum { SOF_CMD = 0xA5, SOF_ANS = 0x5A, REPORT = 64 };
enum { GET_STATUS = 0x01, GET_VERSION, GET_PRODUCT_SN, GET_LICENCE, GET_RANDOM_SN, GET_PASSWORD_STATE,
       TO_BOOTLOADER = 0x10, TO_APP,
       UPGRADE_ENTER = 0x20, UPGRADE_START, UPGRADE_SIZE, UPGRADE_PKG, UPGRADE_END,
       IMAGE_START = 0x30, IMAGE_PKG, IMAGE_END,
       LICENCE_DATA = 0x40, LICENCE_END, PKG_ACK = 0x7F };
enum { ST_OK, ST_CHECKSUM, ST_REFUSED, ST_PARAM, ST_UNKNOWN, ST_NEED_APP, ST_NEED_BOOT };
enum { VID = 0x3A5C, PID_APP = 0x0400, PID_BOOT = 0x0401, PKG_SIZE = 4096 };

/* ---- Win32 shapes ---- */
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct { uint32_t cbSize; GUID guid; uint32_t flags; uintptr_t reserved; } SP_DEVICE_INTERFACE_DATA;
typedef struct { uint32_t size; uint16_t vid, pid, ver; } HIDD_ATTRIBUTES;
static const GUID HID_GUID = { 0x4D1E55B2, 0xF16F, 0x11CF, { 0x88, 0xCB, 0x00, 0x11, 0x11, 0x00, 0x00, 0x30 } };
#define INVALID_HANDLE ((void *)(intptr_t)-1)
enum { E_FILE_NOT_FOUND = 2, E_INVALID_HANDLE = 6, E_INVALID_PARAMETER = 87, E_INSUFFICIENT_BUFFER = 122,
       E_NO_MORE_ITEMS = 259, E_OPERATION_ABORTED = 995, E_INVALID_USER_BUFFER = 1784, E_NOT_CONNECTED = 1167 };

/* ---- state ---- */
static pthread_mutex_t mu = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t cv = PTHREAD_COND_INITIALIZER;
static char dir[1024];

static struct {
    int inst, boot, reset_to; /* reset_to: 0 none, 1 app, 2 bootloader */
    uint8_t fw[3], hw, psn[12], lic[48], rsn[24], pwmode, pw[12];
    uint8_t q[16][REPORT]; int qh, qn;
    int upgrade;              /* bootloader has accepted the upgrade request */
    struct { int kind; uint8_t *buf; uint32_t len, sum, num, off, got, left, top; int noised; char name[64]; } x;
    uint8_t pkt[PKG_SIZE]; struct timespec last_rx;
    uint32_t lic_len;
} d;

#define MAXH 32
static struct { int used, file, inst, closed, busy; intptr_t val; } H[MAXH];
static intptr_t seq = 0x1000;  /* handle values are never reused */

static void *hnew(int file)
{
    for (int i = 0; i < MAXH; i++)
        if (!H[i].used && !H[i].busy) {
            H[i].used = 1; H[i].file = file; H[i].inst = d.inst; H[i].closed = 0; H[i].val = seq += 4;
            return (void *)H[i].val;
        }
    return INVALID_HANDLE;
}
static int hidx(void *h)
{
    for (int i = 0; i < MAXH; i++)
        if (H[i].used && H[i].val == (intptr_t)h) return i;
    return -1;
}

static uint32_t u32(const uint8_t *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }

static void hex(const char *s, uint8_t *out, int n)
{
    for (int i = 0; i < n && s[0] && s[1]; i++, s += 2) { unsigned v; sscanf(s, "%2x", &v); out[i] = (uint8_t)v; }
}

static void power_up(int first)
{
    char path[1100], line[256];
    snprintf(path, sizeof path, "%s/p400_device.txt", dir);
    FILE *f = fopen(path, "r");
    while (f && fgets(line, sizeof line, f)) {
        char *v = strchr(line, '=');
        if (line[0] == '#' || !v) continue;
        *v++ = 0; v[strcspn(v, "\r\n")] = 0;
        if (!strcmp(line, "mode") && first) d.boot = !strcmp(v, "bootloader");
        else if (!strcmp(line, "fw_version")) { unsigned a = 0, b = 0, c = 0; sscanf(v, "%u.%u.%u", &a, &b, &c); d.fw[0] = a; d.fw[1] = b; d.fw[2] = c; }
        else if (!strcmp(line, "hw_version")) d.hw = (uint8_t)strtoul(v, 0, 16);
        else if (!strcmp(line, "product_sn")) hex(v, d.psn, 12);
        else if (!strcmp(line, "licence")) hex(v, d.lic, 48);
        else if (!strcmp(line, "password_mode")) d.pwmode = (uint8_t)atoi(v);
        else if (!strcmp(line, "password")) hex(v, d.pw, 12);
    }
    if (f) fclose(f);
    f = fopen("/dev/urandom", "rb");
    if (!f || fread(d.rsn, 1, 24, f) != 24) for (int i = 0; i < 24; i++) d.rsn[i] = (uint8_t)rand();
    if (f) fclose(f);
    free(d.x.buf); memset(&d.x, 0, sizeof d.x);
    d.qn = 0; d.upgrade = 0; d.reset_to = 0; d.lic_len = 0;
    d.inst++;
}

static void init(void)
{
    if (dir[0]) return;
    Dl_info info;
    dladdr((void *)&power_up, &info);
    snprintf(dir, sizeof dir, "%s", info.dli_fname);
    for (int up = 0; up < 2; up++) { char *s = strrchr(dir, '/'); if (s) *s = 0; else strcpy(dir, "."); }
    power_up(1);
}

static int absent(void) { const char *a = getenv("P400_SIM_ABSENT"); return a && a[0] == '1'; }

static void answer(uint8_t cmd, uint8_t st, const uint8_t *p, int n)
{
    uint8_t *f = d.q[(d.qh + d.qn) % 16];
    memset(f, 0, REPORT);
    f[0] = SOF_ANS; f[1] = cmd; f[2] = st; f[3] = (uint8_t)n;
    if (n) memcpy(f + 4, p, n);
    for (int i = 0; i < REPORT - 1; i++) f[63] += f[i];
    if (d.qn < 16) d.qn++;
    pthread_cond_broadcast(&cv);
}

static void save(const char *name, const uint8_t *data, uint32_t len)
{
    char path[1200];
    snprintf(path, sizeof path, "%s/received", dir);
    mkdir(path, 0755);
    snprintf(path, sizeof path, "%s/received/%s", dir, name);
    FILE *f = fopen(path, "wb");
    if (f) { fwrite(data, 1, len, f); fclose(f); }
}

/* inverse of CMDEncryptDecode.dataPkgEncriptionWithFrameSizeAlign */
static const uint8_t KEY[16] = { 0x3A, 0x91, 0x5C, 0xE7, 0x28, 0xB4, 0x6F, 0x03, 0xD9, 0x12, 0x8E, 0x47, 0xF5, 0x60, 0xAB, 0x1D };
static void cmd_decrypt(uint8_t *p, uint32_t len)
{
    for (uint32_t n = 0; n < len; n++) {
        uint32_t f = n / REPORT, i = n % REPORT, r = i % 7 + 1;
        uint8_t k = KEY[(i + f) & 15] ^ (uint8_t)(f * 31 + i * 7);
        p[n] = (uint8_t)(((p[n] >> r) | (p[n] << (8 - r))) ^ k);
    }
}

static uint8_t start_xfer(int kind, uint32_t len)
{
    if (len == 0 || len > 64u << 20) return ST_PARAM;
    free(d.x.buf); memset(&d.x, 0, sizeof d.x);
    d.x.kind = kind; d.x.len = len; d.x.buf = malloc(len);
    return ST_OK;
}

static uint8_t start_pkg(int kind, const uint8_t *p)
{
    uint32_t size = u32(p), num = u32(p + 8);
    if (d.x.kind != kind || num == 0 || size == 0 || size > PKG_SIZE || (uint64_t)(num - 1) * PKG_SIZE + size > d.x.len)
        return ST_PARAM;
    d.x.sum = u32(p + 4); d.x.num = num; d.x.off = (num - 1) * PKG_SIZE; d.x.left = size; d.x.got = 0;
    return ST_OK;
}

/* one 64-byte data report of the announced packet */
static void data_report(const uint8_t *r)
{
    uint32_t n = d.x.left < REPORT ? d.x.left : REPORT, sum = 0;
    memcpy(d.pkt + d.x.got, r, n);
    d.x.got += n; d.x.left -= n;
    if (d.x.left) return;
    for (uint32_t i = 0; i < d.x.got; i++) sum += d.pkt[i];
    const char *noise = getenv("P400_SIM_NOISE");
    if (noise && (uint32_t)atoi(noise) == d.x.num && !d.x.noised) { d.x.noised = 1; sum ^= 1; }
    if (sum != d.x.sum) { answer(PKG_ACK, ST_CHECKSUM, 0, 0); return; }
    memcpy(d.x.buf + d.x.off, d.pkt, d.x.got);
    if (d.x.off + d.x.got > d.x.top) d.x.top = d.x.off + d.x.got;
    answer(PKG_ACK, ST_OK, 0, 0);
}

static void command(const uint8_t *f)
{
    uint8_t sum = 0, cmd = f[1], n = f[2], st = ST_OK;
    const uint8_t *p = f + 3;
    for (int i = 0; i < REPORT - 1; i++) sum += f[i];
    if (f[0] != SOF_CMD || sum != f[63] || n > 60) { answer(cmd, ST_PARAM, 0, 0); return; }
    int app_only = (cmd >= GET_PRODUCT_SN && cmd <= GET_PASSWORD_STATE) || (cmd >= IMAGE_START && cmd <= LICENCE_END);
    int boot_only = cmd >= UPGRADE_ENTER && cmd <= UPGRADE_END;
    if (app_only && d.boot) { answer(cmd, ST_NEED_APP, 0, 0); return; }
    if (boot_only && !d.boot) { answer(cmd, ST_NEED_BOOT, 0, 0); return; }
    switch (cmd) {
    case GET_STATUS: { uint8_t b = (uint8_t)d.boot; answer(cmd, ST_OK, &b, 1); return; }
    case GET_VERSION: { uint8_t v[4] = { d.fw[0], d.fw[1], d.fw[2], d.hw }; answer(cmd, ST_OK, v, 4); return; }
    case GET_PRODUCT_SN: answer(cmd, ST_OK, d.psn, 12); return;
    case GET_LICENCE: answer(cmd, ST_OK, d.lic, 48); return;
    case GET_RANDOM_SN: answer(cmd, ST_OK, d.rsn, 24); return;
    case GET_PASSWORD_STATE: { uint8_t v[13]; v[0] = d.pwmode; memcpy(v + 1, d.pw, 12); answer(cmd, ST_OK, v, 13); return; }
    case TO_BOOTLOADER: if (!d.boot) d.reset_to = 2; break;
    case TO_APP: if (d.boot) d.reset_to = 1; break;
    case UPGRADE_ENTER: d.upgrade = 1; break;
    case UPGRADE_START: st = d.upgrade ? ST_OK : ST_PARAM; break;
    case UPGRADE_SIZE: st = d.upgrade && n >= 4 ? start_xfer(1, u32(p)) : ST_PARAM; break;
    case IMAGE_START:
        if (n < 4) { st = ST_PARAM; break; }
        st = start_xfer(2, u32(p));
        if (st == ST_OK) {
            int k = 0;
            for (int i = 4; i < n && k < 50; i++, k++) d.x.name[k] = (p[i] == '/' || p[i] == '\\' || (k == 0 && p[i] == '.')) ? '_' : (char)p[i];
            strcpy(d.x.name + k, ".apgf");
        }
        break;
    case UPGRADE_PKG: case IMAGE_PKG:
        st = n >= 12 ? start_pkg(cmd == UPGRADE_PKG ? 1 : 2, p) : ST_PARAM;
        break;
    case UPGRADE_END: case IMAGE_END: {
        int kind = cmd == UPGRADE_END ? 1 : 2;
        if (d.x.kind != kind || d.x.top != d.x.len || d.x.left) { st = ST_PARAM; break; }
        if (kind == 2) { cmd_decrypt(d.x.buf, d.x.len); save(d.x.name, d.x.buf, d.x.len); }
        else { save("firmware.p400fw", d.x.buf, d.x.len); d.reset_to = 1; }
        free(d.x.buf); memset(&d.x, 0, sizeof d.x);
        break;
    }
    case LICENCE_DATA: st = n >= 2 ? ST_OK : ST_PARAM; d.lic_len += n >= 2 ? n - 2u : 0; break;
    case LICENCE_END: st = d.lic_len ? ST_REFUSED : ST_PARAM; d.lic_len = 0; break;
    default: st = ST_UNKNOWN;
    }
    answer(cmd, st, 0, 0);
}

static void device_rx(const uint8_t *r)
{
    struct timespec now;
    clock_gettime(CLOCK_MONOTONIC, &now);
    long ms = (now.tv_sec - d.last_rx.tv_sec) * 1000 + (now.tv_nsec - d.last_rx.tv_nsec) / 1000000;
    d.last_rx = now;
    if (d.x.left && ms > 500) d.x.left = 0; /* a stalled packet is dropped; this report is a command */
    if (d.x.left) data_report(r); else command(r);
}

static int current_path(char *out, size_t n)
{
    return snprintf(out, n, "\\\\?\\hid#vid_%04x&pid_%04x#7&%x&0&0000#{4d1e55b2-f16f-11cf-88cb-001111000030}",
                    VID, d.boot ? PID_BOOT : PID_APP, 0x2a50 + d.inst);
}

__attribute__((constructor)) static void make_global(void)
{
    Dl_info info;
    if (dladdr((void *)&make_global, &info))
        dlopen(info.dli_fname, RTLD_NOW | RTLD_NOLOAD | RTLD_GLOBAL);
}

/* ---- hid.dll ---- */
void HidD_GetHidGuid(GUID *g) { *g = HID_GUID; }

int HidD_GetAttributes(void *h, HIDD_ATTRIBUTES *a)
{
    pthread_mutex_lock(&mu); init();
    int i = hidx(h), ok = i >= 0 && H[i].file && !H[i].closed && H[i].inst == d.inst && !absent();
    if (ok) { a->vid = VID; a->pid = d.boot ? PID_BOOT : PID_APP; a->ver = 0x0100; }
    pthread_mutex_unlock(&mu);
    errno = ok ? 0 : E_INVALID_HANDLE;
    return ok;
}

/* ---- setupapi.dll ---- */
void *SetupDiGetClassDevsW(const GUID *g, const void *enumerator, void *hwnd, uint32_t flags)
{
    pthread_mutex_lock(&mu); init();
    void *h = hnew(0);
    int i = hidx(h);
    if (i >= 0) H[i].inst = (!memcmp(g, &HID_GUID, sizeof *g) && !absent()) ? d.inst : 0; /* 0: empty list */
    pthread_mutex_unlock(&mu);
    return h;
}

int SetupDiEnumDeviceInterfaces(void *h, void *devinfo, const GUID *g, uint32_t index, SP_DEVICE_INTERFACE_DATA *data)
{
    pthread_mutex_lock(&mu);
    int i = hidx(h), err = 0;
    if (i < 0 || H[i].file) err = E_INVALID_HANDLE;
    else if (data->cbSize != sizeof *data) err = E_INVALID_USER_BUFFER;
    else if (index != 0 || H[i].inst == 0) err = E_NO_MORE_ITEMS;
    else { data->guid = HID_GUID; data->flags = 1; data->reserved = (uintptr_t)H[i].inst; }
    pthread_mutex_unlock(&mu);
    errno = err;
    return !err;
}

int SetupDiGetDeviceInterfaceDetailW(void *h, SP_DEVICE_INTERFACE_DATA *data, uint8_t *detail, uint32_t size, uint32_t *required, void *devinfo)
{
    char path[200];
    pthread_mutex_lock(&mu);
    int i = hidx(h), err = 0, n = current_path(path, sizeof path);
    uint32_t need = 4 + (uint32_t)(n + 1) * 2;
    if (i < 0 || H[i].file) err = E_INVALID_HANDLE;
    else if (required) *required = need;
    if (!err && (!detail || size < need)) err = E_INSUFFICIENT_BUFFER;
    else if (!err && *(uint32_t *)detail != (sizeof(void *) == 8 ? 8 : 6)) err = E_INVALID_USER_BUFFER;
    else if (!err)
        for (int k = 0; k <= n; k++) { detail[4 + 2 * k] = (uint8_t)path[k]; detail[5 + 2 * k] = 0; }
    pthread_mutex_unlock(&mu);
    errno = err;
    return !err;
}

int SetupDiDestroyDeviceInfoList(void *h)
{
    pthread_mutex_lock(&mu);
    int i = hidx(h);
    if (i >= 0 && !H[i].file) H[i].used = 0;
    pthread_mutex_unlock(&mu);
    errno = i >= 0 ? 0 : E_INVALID_HANDLE;
    return i >= 0;
}

/* ---- kernel32.dll ---- */
void *CreateFileW(const uint16_t *name, uint32_t access, uint32_t share, void *sa, uint32_t disp, uint32_t flags, void *tmpl)
{
    char want[200], got[200];
    int k = 0;
    for (; name && name[k] && k < 199; k++) got[k] = (char)name[k];
    got[k] = 0;
    pthread_mutex_lock(&mu); init();
    current_path(want, sizeof want);
    void *h = (!absent() && !strcmp(want, got)) ? hnew(1) : INVALID_HANDLE;
    pthread_mutex_unlock(&mu);
    errno = h == INVALID_HANDLE ? E_FILE_NOT_FOUND : 0;
    return h;
}

int WriteFile(void *h, const uint8_t *buf, uint32_t n, uint32_t *written, void *ovl)
{
    pthread_mutex_lock(&mu);
    int i = hidx(h), err = 0;
    if (i < 0 || !H[i].file || H[i].closed) err = E_INVALID_HANDLE;
    else if (H[i].inst != d.inst || absent()) err = E_NOT_CONNECTED;
    else if (n != REPORT + 1 || buf[0] != 0) err = E_INVALID_PARAMETER;
    else device_rx(buf + 1);
    if (written) *written = err ? 0 : n;
    pthread_mutex_unlock(&mu);
    errno = err;
    return !err;
}

int ReadFile(void *h, uint8_t *buf, uint32_t n, uint32_t *got, void *ovl)
{
    int err = 0;
    pthread_mutex_lock(&mu);
    int i = hidx(h);
    if (i < 0 || !H[i].file || n < REPORT + 1) err = i < 0 ? E_INVALID_HANDLE : E_INVALID_PARAMETER;
    else {
        H[i].busy++;
        for (;;) {
            if (H[i].closed) { err = E_OPERATION_ABORTED; break; }
            if (H[i].inst != d.inst) { err = E_NOT_CONNECTED; break; }
            if (d.qn) {
                buf[0] = 0;
                memcpy(buf + 1, d.q[d.qh], REPORT);
                d.qh = (d.qh + 1) % 16; d.qn--;
                if (!d.qn && d.reset_to) { d.boot = d.reset_to == 2; power_up(0); pthread_cond_broadcast(&cv); }
                break;
            }
            pthread_cond_wait(&cv, &mu);
        }
        H[i].busy--;
    }
    if (got) *got = err ? 0 : REPORT + 1;
    pthread_mutex_unlock(&mu);
    errno = err;
    return !err;
}

int CloseHandle(void *h)
{
    pthread_mutex_lock(&mu);
    int i = hidx(h);
    if (i >= 0) { H[i].closed = 1; H[i].used = 0; pthread_cond_broadcast(&cv); }
    pthread_mutex_unlock(&mu);
    errno = i >= 0 ? 0 : E_INVALID_HANDLE;
    return i >= 0;
}

/* ---- wininet.dll: online when a non-loopback interface is up ---- */
int InternetGetConnectedState(uint32_t *flags, uint32_t reserved)
{
    struct ifaddrs *list, *a;
    int up = 0;
    if (getifaddrs(&list) == 0) {
        for (a = list; a; a = a->ifa_next)
            if (a->ifa_addr && (a->ifa_flags & IFF_UP) && (a->ifa_flags & IFF_RUNNING) && !(a->ifa_flags & IFF_LOOPBACK)) up = 1;
        freeifaddrs(list);
    }
    if (flags) *flags = up ? 0x02 /* INTERNET_CONNECTION_LAN */ : 0;
    return up;
}
