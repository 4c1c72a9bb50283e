/*
 * Stand-in for the native devicesdk5 SDK. The real SDK and the access-control devices it talks
 * to cannot be had here, so this library simulates both in memory: each dsdk_create reads the
 * simulated network from the file named by DSDK_STUB_DEVICES (see devices.txt beside this file)
 * and every command works on that in-memory state. No network traffic is made.
 * Exports the calls that TorlaRel/src/DeviceSDK.cs declares and the project's code uses,
 * with the structs laid out as DeviceSDK.cs marshals them.
 */
#include <arpa/inet.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

enum { ERR_OK, ERR_TIMEOUT, ERR_NOT_OPENED, ERR_COMMAND, ERR_INVALID_ARGUMENT, ERR_UNKNOWN, ERR_TRY_AGAIN,
       ERR_NOT_FOUND, ERR_NOT_CONNECTED, ERR_INVALID_PACKET, ERR_TOO_BIG, ERR_UNSUPPORTED, ERR_MEM,
       ERR_CONNECTION_ERROR, ERR_BUSY, ERR_LICENCE, ERR_CHILD_NOT_FOUND, ERR_EXISTS };
enum { UFS_NONE, UFS_FAILED, UFS_STARTED, UFS_FINISHED, UFS_UPDATING };
enum { CHANGES_NONE, CHANGES_READ, CHANGES_ERROR, CHANGES_NEW };
enum { RELAY_UNKNOWN, RELAY_CLOSED, RELAY_OPENED };

#define NAME_LEN 64
#define MAX_CARDS 10
#define MAX_DEVICES 32
#define MAX_ITEMS 255
#define MAX_USERS 128
#define MAX_ACCESS 32
#define RELAY_MAX 6

/* structs as DeviceSDK.cs marshals them */
typedef struct { int type; uint32_t serial; char firmware[255]; char addr[16]; uint16_t port; } dsdk_device;
typedef struct { uint32_t id, value; } dsdk_param;
typedef struct { uint32_t device; uint16_t out_code, event_code, start_value, period, count; } dsdk_io_event;
typedef struct { uint16_t year; uint8_t month, day, hour, minute, second; } dsdk_datetime;
typedef struct {
    uint32_t serial, user; uint16_t event_code, year; uint8_t month, day, hour, minute, second;
    double temperature; uint64_t card;
} dsdk_log_record;
typedef struct { int door, relays[RELAY_MAX], out_state[RELAY_MAX], in_state[RELAY_MAX], freepass; } dsdk_relay_state;
typedef struct { uint32_t start_minute, end_minute; } dsdk_interval;
typedef struct { uint32_t id; dsdk_interval days[7][5]; } dsdk_schedule;
typedef struct {
    uint32_t uid, card; uint64_t cards[MAX_CARDS]; uint32_t pin;
    uint8_t name[NAME_LEN], midname[NAME_LEN], surname[NAME_LEN];
    uint32_t schedule, template_count; int32_t locked, photo_size; void *photo; uint8_t snils[20];
} dsdk_user_data;
typedef struct { int32_t size; void *data; int32_t finger_id, format, id, quality; } dsdk_template;
typedef struct { uint32_t serial; } dsdk_access;
typedef struct { uint32_t id; uint8_t name[256]; } dsdk_work_model;
typedef struct {
    int32_t status, keep_templates; uint32_t uid; uint64_t card; uint32_t pin;
    uint8_t name[NAME_LEN], midname[NAME_LEN], surname[NAME_LEN];
    int32_t template_count; dsdk_template templates[20]; int32_t photo_size; void *photo;
} dsdk_local_changes;
typedef struct { int finger_id, required_quality; } dsdk_scan_settings;
typedef struct { uint16_t connect_timeout, exchange_timeout; } dsdk_connect_options;
typedef struct {
    uint32_t action_id; uint32_t reader_serial;
    uint32_t relay_serial; int relay_number, relay_open_time;
    uint32_t input_serial; int input_number, input_wait_pass;
} dsdk_device_action;

/* simulated state */
typedef struct {
    uint32_t uid; uint64_t cards[MAX_CARDS]; uint32_t pin; char first[NAME_LEN + 1], middle[NAME_LEN + 1], last[NAME_LEN + 1];
    uint32_t schedule; int locked, templates, photo_size, naccess; uint32_t access[MAX_ACCESS];
} user_t;
typedef struct { uint32_t uid; uint64_t card; char first[NAME_LEN + 1], last[NAME_LEN + 1]; } change_t;
typedef struct { uint32_t id; size_t size; } model_t;

typedef struct {
    int type; uint32_t serial, parent; char addr[16], mask[16], gate[16]; uint16_t port; uint8_t mac[6];
    int updates, upd_step, config_size; long clock_offset;
    dsdk_param params[MAX_ITEMS]; int nparams;
    dsdk_io_event io[MAX_ITEMS]; int nio;
    uint64_t cards[MAX_ITEMS]; int ncards, card_pos;
    change_t changes[MAX_ITEMS]; int nchanges;
    user_t users[MAX_USERS]; int nusers;
    dsdk_schedule schedules[MAX_ITEMS]; int nschedules;
    model_t models[MAX_ITEMS]; int nmodels;
    dsdk_device_action actions[MAX_ITEMS]; int nactions;
    dsdk_log_record *logs; int nlogs, read_pos[2];
    int door, relay, freepass, server_mode; char srv_addr[256]; uint16_t srv_port;
    unsigned scans;
} device_t;

typedef struct { uint32_t id; intptr_t lib; int type; uint32_t serial, parent_handle; int connected, dev; } handle_t;

static device_t net[MAX_DEVICES];
static int ndevices;
static intptr_t *libs; static int nlibs;
static handle_t *handles; static int nhandles;
static uint32_t next_lib = 1, next_handle = 1;

static void net_reset(void)
{
    for (int i = 0; i < ndevices; i++) free(net[i].logs);
    memset(net, 0, sizeof net);
    ndevices = 0;
}

static device_t *find_serial(uint32_t serial)
{
    for (int i = 0; i < ndevices; i++)
        if (net[i].serial == serial) return &net[i];
    return NULL;
}

static void load_network(void)
{
    const char *path = getenv("DSDK_STUB_DEVICES");
    FILE *f = path ? fopen(path, "r") : NULL;
    char line[512], kind[16], a[64], b[64], c[NAME_LEN + 1], d[NAME_LEN + 1];
    unsigned long s;
    net_reset();
    if (!f) return;
    while (fgets(line, sizeof line, f)) {
        char *hash = strchr(line, '#');
        if (hash) *hash = 0;
        if (sscanf(line, "%15s", kind) != 1) continue;
        if (!strcmp(kind, "device") && ndevices < MAX_DEVICES) {
            device_t *dv = &net[ndevices];
            int type; unsigned long port, parent = 0;
            if (sscanf(line, "%*s %d %lu %15s %lu %lu", &type, &s, a, &port, &parent) < 4) continue;
            struct tm now; time_t t = time(NULL);
            localtime_r(&t, &now);
            dv->type = type; dv->serial = (uint32_t)s; dv->port = (uint16_t)port; dv->parent = (uint32_t)parent;
            snprintf(dv->addr, sizeof dv->addr, "%.15s", strcmp(a, "-") ? a : "");
            snprintf(dv->mask, sizeof dv->mask, "255.255.255.0");
            memcpy(dv->gate, dv->addr, sizeof dv->gate);
            char *dot = strrchr(dv->gate, '.');
            if (dot && dot - dv->gate < 14) strcpy(dot + 1, "1");
            uint8_t mac[6] = { 0x02, 0x00, (uint8_t)(s >> 24), (uint8_t)(s >> 16), (uint8_t)(s >> 8), (uint8_t)s };
            memcpy(dv->mac, mac, 6);
            dv->clock_offset = now.tm_gmtoff;
            dv->door = dv->relay = RELAY_CLOSED;
            ndevices++;
        } else if (!strcmp(kind, "param")) {
            long id, value;
            device_t *dv;
            if (sscanf(line, "%*s %lu %li %li", &s, &id, &value) != 3 || !(dv = find_serial(s)) || dv->nparams >= MAX_ITEMS) continue;
            dv->params[dv->nparams++] = (dsdk_param){ (uint32_t)id, (uint32_t)value };
        } else if (!strcmp(kind, "card")) {
            device_t *dv;
            if (sscanf(line, "%*s %lu %63s", &s, a) != 2 || !(dv = find_serial(s)) || dv->ncards >= MAX_ITEMS) continue;
            dv->cards[dv->ncards++] = strtoull(a, NULL, 10);
        } else if (!strcmp(kind, "local")) {
            device_t *dv;
            if (sscanf(line, "%*s %lu %63s %63s %64s %64s", &s, a, b, c, d) != 5 || !(dv = find_serial(s)) || dv->nchanges >= MAX_ITEMS) continue;
            change_t *ch = &dv->changes[dv->nchanges++];
            ch->uid = (uint32_t)strtoul(a, NULL, 10); ch->card = strtoull(b, NULL, 10);
            snprintf(ch->first, sizeof ch->first, "%s", c); snprintf(ch->last, sizeof ch->last, "%s", d);
        }
    }
    fclose(f);
}

/* handle tables */
static int lib_index(void *lib)
{
    for (int i = 0; i < nlibs; i++)
        if (libs[i] && libs[i] == (intptr_t)lib) return i;
    return -1;
}

static handle_t *find_handle(void *lib, uint32_t id)
{
    if (lib_index(lib) < 0) return NULL;
    for (int i = 0; i < nhandles; i++)
        if (handles[i].id && handles[i].id == id && handles[i].lib == (intptr_t)lib) return &handles[i];
    return NULL;
}

static handle_t *new_handle(void *lib, int type, uint32_t serial)
{
    handles = realloc(handles, sizeof *handles * (nhandles + 1));
    handle_t *h = &handles[nhandles++];
    memset(h, 0, sizeof *h);
    h->id = next_handle++; h->lib = (intptr_t)lib; h->type = type; h->serial = serial; h->dev = -1;
    return h;
}

static int is_connected(void *lib, handle_t *h)
{
    if (!h->connected || h->dev < 0) return 0;
    if (!h->parent_handle) return 1;
    handle_t *p = find_handle(lib, h->parent_handle);
    return p && is_connected(lib, p);
}

/* Looks up a connected handle's device; err gets the answer for anything else. */
static device_t *dev_of(void *lib, uint32_t id, int *err)
{
    handle_t *h = find_handle(lib, id);
    if (!h) { *err = ERR_NOT_FOUND; return NULL; }
    if (!is_connected(lib, h)) { *err = ERR_NOT_CONNECTED; return NULL; }
    *err = ERR_OK;
    return &net[h->dev];
}

#define DEVICE(lib, id) int err; device_t *dv = dev_of(lib, id, &err); if (!dv) return err

static void add_log(device_t *dv, uint16_t code, uint32_t user, uint64_t card)
{
    dv->logs = realloc(dv->logs, sizeof *dv->logs * (dv->nlogs + 1));
    dsdk_log_record *r = &dv->logs[dv->nlogs++];
    time_t t = time(NULL) + dv->clock_offset;
    struct tm tm;
    gmtime_r(&t, &tm);
    memset(r, 0, sizeof *r);
    r->serial = dv->serial; r->user = user; r->event_code = code; r->card = card;
    r->year = (uint16_t)(tm.tm_year + 1900); r->month = (uint8_t)(tm.tm_mon + 1); r->day = (uint8_t)tm.tm_mday;
    r->hour = (uint8_t)tm.tm_hour; r->minute = (uint8_t)tm.tm_min; r->second = (uint8_t)tm.tm_sec;
}

static void copy_name(char *dst, const uint8_t *src)
{
    memcpy(dst, src, NAME_LEN);
    dst[NAME_LEN] = 0;
}

static void put_name(uint8_t *dst, const char *src)
{
    memset(dst, 0, NAME_LEN);
    memcpy(dst, src, strnlen(src, NAME_LEN));
}

static user_t *find_user(device_t *dv, uint32_t uid)
{
    for (int i = 0; i < dv->nusers; i++)
        if (dv->users[i].uid == uid) return &dv->users[i];
    return NULL;
}

static int valid_ipv4(const char *addr, size_t max)
{
    char buf[17];
    struct in_addr a;
    if (!addr) return 0;
    snprintf(buf, sizeof buf, "%.*s", (int)max, addr);
    return inet_pton(AF_INET, buf, &a) == 1;
}

/* library and handles */
void *dsdk_create(void)
{
    load_network();
    libs = realloc(libs, sizeof *libs * (nlibs + 1));
    libs[nlibs] = next_lib++;
    return (void *)libs[nlibs++];
}

void dsdk_release(void **handle)
{
    int i = handle ? lib_index(*handle) : -1;
    if (i >= 0) {
        for (int j = 0; j < nhandles; j++)
            if (handles[j].lib == libs[i]) handles[j].id = 0;
        libs[i] = 0;
    }
    if (handle) *handle = NULL;
}

uint32_t dsdk_add_device(void *lib, int type, uint32_t serial)
{
    return lib_index(lib) < 0 ? 0 : new_handle(lib, type, serial)->id;
}

int dsdk_remove_device(void *lib, uint32_t id)
{
    handle_t *h = find_handle(lib, id);
    if (!h) return ERR_NOT_FOUND;
    h->id = 0;
    return ERR_OK;
}

int dsdk_get_type(void *lib, uint32_t id)
{
    handle_t *h = find_handle(lib, id);
    return h ? h->type : 0;
}

int dsdk_search_devices(void *lib, dsdk_device *devices, int *count)
{
    int n = 0;
    if (lib_index(lib) < 0) return ERR_NOT_FOUND;
    for (int i = 0; i < ndevices && n < *count; i++) {
        if (net[i].parent) continue;
        dsdk_device *d = &devices[n++];
        memset(d, 0, sizeof *d);
        d->type = net[i].type; d->serial = net[i].serial; d->port = net[i].port;
        snprintf(d->firmware, sizeof d->firmware, "1.0.%d", net[i].updates);
        snprintf(d->addr, sizeof d->addr, "%s", net[i].addr);
    }
    *count = n;
    return ERR_OK;
}

int dsdk_search_child(void *lib, uint32_t id, uint32_t *devices, int *count)
{
    DEVICE(lib, id);
    int n = 0;
    for (int i = 0; i < ndevices && n < *count; i++) {
        if (net[i].parent != dv->serial) continue;
        handle_t *child = NULL;
        for (int j = 0; j < nhandles && !child; j++)
            if (handles[j].id && handles[j].parent_handle == id && handles[j].dev == i) child = &handles[j];
        if (!child) {
            child = new_handle(lib, net[i].type, net[i].serial);
            child->parent_handle = id; child->dev = i;
        }
        /* a child found over the parent's connection is reachable while the parent is */
        child->connected = 1;
        devices[n++] = child->id;
    }
    *count = n;
    return ERR_OK;
}

int dsdk_connect(void *lib, uint32_t id, const char *addr, uint16_t port, uint16_t timeout)
{
    handle_t *h = find_handle(lib, id);
    (void)timeout;
    if (!h) return ERR_NOT_FOUND;
    h->connected = 0;
    if (h->parent_handle) {
        handle_t *p = find_handle(lib, h->parent_handle);
        if (!p || !is_connected(lib, p)) return ERR_CONNECTION_ERROR;
        h->connected = 1;
        return ERR_OK;
    }
    for (int i = 0; i < ndevices; i++) {
        device_t *dv = &net[i];
        if (dv->parent || dv->type != h->type || (h->serial && h->serial != dv->serial)) continue;
        if (addr && !strcmp(addr, dv->addr) && port == dv->port) {
            h->dev = i; h->connected = 1;
            return ERR_OK;
        }
    }
    return ERR_CONNECTION_ERROR;
}

int dsdk_connect_opt(void *lib, uint32_t id, const char *addr, uint16_t port, dsdk_connect_options *opt)
{
    return dsdk_connect(lib, id, addr, port, opt ? opt->connect_timeout : 0);
}

int dsdk_disconnect(void *lib, uint32_t id)
{
    handle_t *h = find_handle(lib, id);
    if (!h) return ERR_NOT_FOUND;
    if (!is_connected(lib, h)) return ERR_NOT_CONNECTED;
    h->connected = 0;
    return ERR_OK;
}

int dsdk_init_device(void *lib, uint32_t id)
{
    DEVICE(lib, id);
    return ERR_OK;
}

int dsdk_reset_device(void *lib, uint32_t id)
{
    DEVICE(lib, id);
    add_log(dv, 0x006a, 0, 0);
    return ERR_OK;
}

int dsdk_get_firmware_version(void *lib, uint32_t id, char *version)
{
    DEVICE(lib, id);
    snprintf(version, 255, "1.0.%d", dv->updates);
    return ERR_OK;
}

int dsdk_get_serial(void *lib, uint32_t id, uint32_t *serial)
{
    DEVICE(lib, id);
    *serial = dv->serial;
    return ERR_OK;
}

/* network */
int dsdk_get_network_config_full(void *lib, uint32_t id, char *addr, uint16_t *port, char *mask, char *gate, uint8_t *mac)
{
    DEVICE(lib, id);
    memcpy(addr, dv->addr, 16);
    *port = dv->port;
    if (mask) memcpy(mask, dv->mask, 16);
    if (gate) memcpy(gate, dv->gate, 16);
    if (mac) memcpy(mac, dv->mac, 6);
    return ERR_OK;
}

int dsdk_get_network_config(void *lib, uint32_t id, char *addr, uint16_t *port)
{
    return dsdk_get_network_config_full(lib, id, addr, port, NULL, NULL, NULL);
}

int dsdk_set_network_config_full(void *lib, uint32_t id, const char *addr, uint16_t port, const char *mask, const char *gate, const uint8_t *mac)
{
    DEVICE(lib, id);
    if (!valid_ipv4(addr, 16)) return ERR_INVALID_ARGUMENT;
    snprintf(dv->addr, sizeof dv->addr, "%.15s", addr);
    dv->port = port;
    if (mask) snprintf(dv->mask, sizeof dv->mask, "%.15s", mask);
    if (gate) snprintf(dv->gate, sizeof dv->gate, "%.15s", gate);
    if (mac) memcpy(dv->mac, mac, 6);
    return ERR_OK;
}

int dsdk_set_network_config(void *lib, uint32_t id, const char *addr, uint16_t port)
{
    return dsdk_set_network_config_full(lib, id, addr, port, NULL, NULL, NULL);
}

/* clock, parameters, diagnostics, io */
int dsdk_set_time(void *lib, uint32_t id, const dsdk_datetime *t)
{
    static const int mdays[] = { 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
    DEVICE(lib, id);
    int leap = (t->year % 4 == 0 && t->year % 100 != 0) || t->year % 400 == 0;
    if (t->month < 1 || t->month > 12 || t->day < 1 || t->day > mdays[t->month - 1] ||
        (t->month == 2 && t->day == 29 && !leap) || t->hour > 23 || t->minute > 59 || t->second > 59)
        return ERR_INVALID_ARGUMENT;
    struct tm tm = { .tm_year = t->year - 1900, .tm_mon = t->month - 1, .tm_mday = t->day,
                     .tm_hour = t->hour, .tm_min = t->minute, .tm_sec = t->second };
    dv->clock_offset = (long)(timegm(&tm) - time(NULL));
    return ERR_OK;
}

int dsdk_get_system_parameters(void *lib, uint32_t id, dsdk_param *params, int *count)
{
    DEVICE(lib, id);
    memcpy(params, dv->params, sizeof *params * dv->nparams);
    *count = dv->nparams;
    return ERR_OK;
}

int dsdk_set_system_parameters(void *lib, uint32_t id, const dsdk_param *params, int count)
{
    DEVICE(lib, id);
    for (int pass = 0; pass < 2; pass++)
        for (int i = 0; i < count; i++) {
            int j = 0;
            while (j < dv->nparams && dv->params[j].id != params[i].id) j++;
            if (j == dv->nparams) return ERR_INVALID_ARGUMENT;
            if (pass) dv->params[j].value = params[i].value;
        }
    return ERR_OK;
}

int dsdk_get_diagnostics(void *lib, uint32_t id, dsdk_param *params, int *count)
{
    DEVICE(lib, id);
    for (uint32_t i = 0; i < 10; i++)
        params[i] = (dsdk_param){ i, i == 6 ? 1u : i == 7 ? (uint32_t)dv->server_mode : 0u };
    *count = 10;
    return ERR_OK;
}

int dsdk_get_io_config(void *lib, uint32_t id, dsdk_io_event *events, int *count)
{
    DEVICE(lib, id);
    memcpy(events, dv->io, sizeof *events * dv->nio);
    *count = dv->nio;
    return ERR_OK;
}

int dsdk_set_io_config(void *lib, uint32_t id, const dsdk_io_event *events, int count)
{
    DEVICE(lib, id);
    if (count < 0 || count > MAX_ITEMS) return ERR_INVALID_ARGUMENT;
    memcpy(dv->io, events, sizeof *events * count);
    dv->nio = count;
    return ERR_OK;
}

/* firmware and configuration */
int dsdk_update_firmware(void *lib, uint32_t id, const void *data, int size)
{
    DEVICE(lib, id);
    (void)data;
    if (size <= 0) return ERR_INVALID_ARGUMENT;
    dv->upd_step = 1;
    return ERR_OK;
}

int dsdk_update_firmware_url(void *lib, uint32_t id, const char *url)
{
    DEVICE(lib, id);
    if (!url || (strncmp(url, "http://", 7) && strncmp(url, "https://", 8))) return ERR_INVALID_ARGUMENT;
    dv->upd_step = 1;
    return ERR_OK;
}

int dsdk_get_update_firmware_status(void *lib, uint32_t id, int *state, int *progress)
{
    DEVICE(lib, id);
    int step = dv->upd_step;
    *state = step == 0 ? UFS_NONE : step == 1 ? UFS_STARTED : step < 5 ? UFS_UPDATING : UFS_FINISHED;
    *progress = step == 0 ? 0 : step < 5 ? (step - 1) * 25 : 100;
    /* the status call that first reports FINISHED counts the update (step 6: counted) */
    if (step == 5) dv->updates++;
    if (step > 0 && step < 6) dv->upd_step++;
    return ERR_OK;
}

int dsdk_load_configuration(void *lib, uint32_t id, const void *data, int size)
{
    DEVICE(lib, id);
    (void)data;
    if (size <= 0) return ERR_INVALID_ARGUMENT;
    dv->config_size = size;
    return ERR_OK;
}

/* logs and relay */
static int read_logs(device_t *dv, int queue, int maxcount, dsdk_log_record *logs, int *count)
{
    int n = 0;
    while (n < maxcount && dv->read_pos[queue] < dv->nlogs) logs[n++] = dv->logs[dv->read_pos[queue]++];
    *count = n;
    return ERR_OK;
}

int dsdk_get_logs(void *lib, uint32_t id, int maxcount, dsdk_log_record *logs, int *count)
{
    DEVICE(lib, id);
    return read_logs(dv, 0, maxcount, logs, count);
}

int dsdk_get_log_cache(void *lib, uint32_t id, int maxcount, dsdk_log_record *logs, int *count, dsdk_relay_state *st)
{
    DEVICE(lib, id);
    memset(st, 0, sizeof *st);
    st->door = dv->door; st->relays[0] = dv->relay; st->freepass = dv->freepass;
    return read_logs(dv, 1, maxcount, logs, count);
}

static void set_relay(device_t *dv, int state)
{
    dv->door = dv->relay = state;
    add_log(dv, state == RELAY_OPENED ? 0x0080 : 0x0081, 0, 0);
}

int dsdk_open_relay(void *lib, uint32_t id)
{
    DEVICE(lib, id);
    set_relay(dv, RELAY_OPENED);
    return ERR_OK;
}

int dsdk_close_relay(void *lib, uint32_t id)
{
    DEVICE(lib, id);
    set_relay(dv, RELAY_CLOSED);
    return ERR_OK;
}

int dsdk_set_pass_mode(void *lib, uint32_t id, int mode)
{
    DEVICE(lib, id);
    if (mode < 0 || mode > 2) return ERR_INVALID_ARGUMENT;
    dv->freepass = mode;
    return ERR_OK;
}

/* schedules */
int dsdk_add_schedule(void *lib, uint32_t id, const dsdk_schedule *s)
{
    DEVICE(lib, id);
    if (s->id == 0) return ERR_INVALID_ARGUMENT;
    for (int d = 0; d < 7; d++)
        for (int i = 0; i < 5; i++)
            if (s->days[d][i].start_minute > s->days[d][i].end_minute || s->days[d][i].end_minute > 1440)
                return ERR_INVALID_ARGUMENT;
    int j = 0;
    while (j < dv->nschedules && dv->schedules[j].id != s->id) j++;
    if (j == MAX_ITEMS) return ERR_TOO_BIG;
    dv->schedules[j] = *s;
    if (j == dv->nschedules) dv->nschedules++;
    return ERR_OK;
}

int dsdk_remove_schedule(void *lib, uint32_t id, const dsdk_schedule *s)
{
    DEVICE(lib, id);
    for (int j = 0; j < dv->nschedules; j++)
        if (dv->schedules[j].id == s->id) {
            dv->schedules[j] = dv->schedules[--dv->nschedules];
            return ERR_OK;
        }
    return ERR_NOT_FOUND;
}

/* users */
int dsdk_add_user(void *lib, uint32_t id, const dsdk_user_data *u, int tcount, const dsdk_template *templates, int acount, const dsdk_access *accesses)
{
    DEVICE(lib, id);
    (void)templates;
    if (u->uid == 0) return ERR_INVALID_ARGUMENT;
    user_t *usr = find_user(dv, u->uid);
    if (!usr) {
        if (dv->nusers == MAX_USERS) return ERR_TOO_BIG;
        usr = &dv->users[dv->nusers++];
    }
    memset(usr, 0, sizeof *usr);
    usr->uid = u->uid; usr->pin = u->pin; usr->schedule = u->schedule; usr->locked = u->locked;
    memcpy(usr->cards, u->cards, sizeof usr->cards);
    copy_name(usr->first, u->name); copy_name(usr->middle, u->midname); copy_name(usr->last, u->surname);
    usr->templates = tcount; usr->photo_size = u->photo_size;
    for (int i = 0; i < acount && i < MAX_ACCESS; i++) usr->access[usr->naccess++] = accesses[i].serial;
    add_log(dv, 0x0017, u->uid, 0);
    return ERR_OK;
}

static int user_command(void *lib, uint32_t id, const dsdk_user_data *u, uint16_t code, int locked)
{
    DEVICE(lib, id);
    user_t *usr = find_user(dv, u->uid);
    if (!usr) return ERR_NOT_FOUND;
    if (locked < 0) *usr = dv->users[--dv->nusers];
    else usr->locked = locked;
    add_log(dv, code, u->uid, 0);
    return ERR_OK;
}

int dsdk_remove_user(void *lib, uint32_t id, const dsdk_user_data *u) { return user_command(lib, id, u, 0x0047, -1); }
int dsdk_block_user(void *lib, uint32_t id, const dsdk_user_data *u) { return user_command(lib, id, u, 0x0057, 1); }
int dsdk_unblock_user(void *lib, uint32_t id, const dsdk_user_data *u) { return user_command(lib, id, u, 0x0067, 0); }

int dsdk_get_user_count(void *lib, uint32_t id, uint32_t *users, uint32_t *biometrics)
{
    DEVICE(lib, id);
    *users = (uint32_t)dv->nusers;
    *biometrics = 0;
    for (int i = 0; i < dv->nusers; i++) *biometrics += (uint32_t)dv->users[i].templates;
    return ERR_OK;
}

/* cards and biometrics */
int dsdk_scan_card(void *lib, uint32_t id, uint64_t *card)
{
    DEVICE(lib, id);
    if (dv->card_pos >= dv->ncards) return ERR_TIMEOUT;
    *card = dv->cards[dv->card_pos++];
    return ERR_OK;
}

int dsdk_identify_card(void *lib, uint32_t id, uint64_t card)
{
    DEVICE(lib, id);
    for (int i = 0; i < dv->nusers; i++)
        for (int c = 0; c < MAX_CARDS; c++)
            if (card && dv->users[i].cards[c] == card) {
                add_log(dv, dv->users[i].locked ? 0x0026 : 0x0028, dv->users[i].uid, card);
                if (!dv->users[i].locked) set_relay(dv, RELAY_OPENED);
                return ERR_OK;
            }
    add_log(dv, 0x0027, 0, card);
    return ERR_NOT_FOUND;
}

static void make_template(device_t *dv, dsdk_template *t, int finger_id, int index)
{
    uint8_t *data = malloc(64);
    unsigned scan = ++dv->scans;
    for (int b = 0; b < 64; b++) data[b] = (uint8_t)((dv->serial >> (8 * (b % 4))) ^ (unsigned)finger_id ^ scan ^ (unsigned)b);
    memset(t, 0, sizeof *t);
    t->size = 64; t->data = data; t->finger_id = finger_id; t->id = index; t->quality = 80;
}

int dsdk_scan_biometric(void *lib, uint32_t id, const dsdk_scan_settings *settings, dsdk_template *templs, int count, int *readcount)
{
    DEVICE(lib, id);
    *readcount = 0;
    if (settings->required_quality > 80) return ERR_TRY_AGAIN;
    for (int i = 0; i < count; i++) make_template(dv, &templs[i], settings->finger_id, i);
    *readcount = count;
    return ERR_OK;
}

int dsdk_free_biometric(dsdk_template *templs, int count)
{
    for (int i = 0; i < count; i++) {
        free(templs[i].data);
        templs[i].data = NULL;
    }
    return ERR_OK;
}

/* local changes */
static void fill_changes(device_t *dv, const change_t *ch, dsdk_local_changes *out)
{
    memset(out, 0, sizeof *out);
    out->status = ch->uid && find_user(dv, ch->uid) ? CHANGES_READ : CHANGES_NEW;
    out->uid = ch->uid; out->card = ch->card;
    put_name(out->name, ch->first); put_name(out->surname, ch->last);
    out->template_count = 1;
    make_template(dv, &out->templates[0], 1, 0);
}

int dsdk_get_local_changes(void *lib, uint32_t id, dsdk_local_changes *out)
{
    DEVICE(lib, id);
    if (dv->nchanges == 0) {
        memset(out, 0, sizeof *out);
        out->status = CHANGES_NONE;
        return ERR_OK;
    }
    fill_changes(dv, &dv->changes[0], out);
    return ERR_OK;
}

int dsdk_get_local_changes_new_user(void *lib, uint32_t id, uint32_t uid, dsdk_local_changes *out)
{
    DEVICE(lib, id);
    for (int i = 0; i < dv->nchanges; i++)
        if (dv->changes[i].uid == 0 || !find_user(dv, dv->changes[i].uid)) {
            dv->changes[i].uid = uid;
            fill_changes(dv, &dv->changes[i], out);
            return ERR_OK;
        }
    return ERR_NOT_FOUND;
}

int dsdk_reset_local_changes(void *lib, uint32_t id, uint32_t uid, uint64_t card)
{
    DEVICE(lib, id);
    for (int i = 0; i < dv->nchanges; i++) {
        change_t ch = dv->changes[i];
        if (ch.uid != uid) continue;
        memmove(&dv->changes[i], &dv->changes[i + 1], sizeof ch * (size_t)(dv->nchanges - i - 1));
        dv->nchanges--;
        user_t *usr = find_user(dv, uid);
        if (!usr && dv->nusers < MAX_USERS) {
            usr = &dv->users[dv->nusers++];
            memset(usr, 0, sizeof *usr);
        }
        if (usr) {
            usr->uid = uid; usr->cards[0] = card ? card : ch.card; usr->templates = 1;
            snprintf(usr->first, sizeof usr->first, "%s", ch.first);
            snprintf(usr->last, sizeof usr->last, "%s", ch.last);
        }
        return ERR_OK;
    }
    return ERR_NOT_FOUND;
}

int dsdk_free_user_local_changes(dsdk_local_changes *changes)
{
    for (int i = 0; i < changes->template_count && i < 20; i++) {
        free(changes->templates[i].data);
        changes->templates[i].data = NULL;
    }
    free(changes->photo);
    changes->photo = NULL;
    return ERR_OK;
}

/* identification mode */
int dsdk_set_identification_mode(void *lib, uint32_t id, const char *addr, uint16_t port)
{
    DEVICE(lib, id);
    dv->server_mode = addr != NULL;
    snprintf(dv->srv_addr, sizeof dv->srv_addr, "%s", addr ? addr : "");
    dv->srv_port = port;
    return ERR_OK;
}

int dsdk_get_identification_mode(void *lib, uint32_t id, int *server_mode, char *addr, int len, uint16_t *port)
{
    memset(addr, 0, (size_t)len);
    DEVICE(lib, id);
    *server_mode = dv->server_mode;
    snprintf(addr, (size_t)len, "%s", dv->srv_addr);
    *port = dv->srv_port;
    return ERR_OK;
}

/* work models */
int dsdk_get_work_models_list(void *lib, uint32_t id, dsdk_work_model *models, int *count)
{
    DEVICE(lib, id);
    int n = 0;
    for (; n < dv->nmodels && n < *count; n++) {
        memset(&models[n], 0, sizeof models[n]);
        models[n].id = dv->models[n].id;
        snprintf((char *)models[n].name, sizeof models[n].name, "model %u (%zu bytes)", dv->models[n].id, dv->models[n].size);
    }
    *count = n;
    return ERR_OK;
}

int dsdk_add_work_model(void *lib, uint32_t id, uint32_t wmid, const void *data, size_t size)
{
    DEVICE(lib, id);
    (void)data;
    if (size == 0) return ERR_INVALID_ARGUMENT;
    int j = 0;
    while (j < dv->nmodels && dv->models[j].id != wmid) j++;
    if (j == MAX_ITEMS) return ERR_TOO_BIG;
    dv->models[j] = (model_t){ wmid, size };
    if (j == dv->nmodels) dv->nmodels++;
    return ERR_OK;
}

int dsdk_remove_work_model(void *lib, uint32_t id, uint32_t wmid)
{
    DEVICE(lib, id);
    for (int j = 0; j < dv->nmodels; j++)
        if (dv->models[j].id == wmid) {
            memmove(&dv->models[j], &dv->models[j + 1], sizeof dv->models[j] * (size_t)(dv->nmodels - j - 1));
            dv->nmodels--;
            return ERR_OK;
        }
    return ERR_NOT_FOUND;
}

/* device actions */
static int action_used(device_t *dv, uint32_t aid)
{
    for (int j = 0; j < dv->nactions; j++)
        if (dv->actions[j].action_id == aid) return 1;
    return 0;
}

int dsdk_add_device_action(void *lib, uint32_t id, dsdk_device_action *action)
{
    DEVICE(lib, id);
    if (dv->nactions == MAX_ITEMS) return ERR_TOO_BIG;
    if (action->action_id && action_used(dv, action->action_id)) return ERR_EXISTS;
    uint32_t aid = action->action_id ? action->action_id : 1;
    while (action_used(dv, aid)) aid++;
    action->action_id = aid;
    dv->actions[dv->nactions++] = *action;
    return ERR_OK;
}

int dsdk_remove_device_action(void *lib, uint32_t id, uint32_t action_id)
{
    DEVICE(lib, id);
    for (int j = 0; j < dv->nactions; j++)
        if (dv->actions[j].action_id == action_id) {
            dv->actions[j] = dv->actions[--dv->nactions];
            return ERR_OK;
        }
    return ERR_NOT_FOUND;
}
