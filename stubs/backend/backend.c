/*
 * STAND-IN for the processing library Backend_x86.dll -- NOT the real library.
 *
 * The real Backend_x86.dll cannot be had here. This small C library offers the same g_BACKEND_*
 * exports (src/Class/Backend.cs) so that the program runs on Linux under Mono (App.config maps
 * Backend_x86.dll to libbackend_x86.so). It computes every row from its input files, nothing else:
 *   - a winch-pilot (wireline) log: a SQLite file with table
 *     Data(Time TEXT 'yyyy-MM-dd HH:mm:ss', Depth REAL, Speed REAL, Tension REAL[, CorrectedDepth REAL]);
 *   - the gauge's exported files (formats in shared/DESIGN.md and gaps/device.md):
 *     .cal = 256-byte sensor_info, .inf = N * 150-byte snapshots (device_status 28 + device_info 66
 *     + operation_info 56), .cmp = 12-byte records (uint32 ticks at 32/s, uint32 rawP, uint32 rawT),
 *     decoded as value = S1 * raw + S2 + Offset with CalP (pressure) / CalT (temperature).
 * Register/Read return {"MessageCode":0,"MessageDescription":"...","ReturnValue":...} JSON; numbers go
 * out as text in the C locale (en-US form). Returned strings are owned here (one buffer per export,
 * valid until the next call of the same export or g_BACKEND_Release), never NULL, ASCII only.
 * Tags, Steps and Regions: the inputs hold none, so those tables are returned empty.
 *
 * Error codes: 1 = file missing / cannot be opened, 2 = bad file format, 3 = nothing registered,
 * 4 = out of memory.
 */
#include <errno.h>
#include <math.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <time.h>
#include <sqlite3.h>

#define BACKEND_VERSION "Backend stand-in 1.0 (not the real Backend_x86.dll)"

#define ERR_FILE 1
#define ERR_FORMAT 2
#define ERR_NOTHING 3
#define ERR_MEMORY 4

#define TICKS_PER_SECOND 32.0
#define CAL_SIZE 256
#define INF_SIZE 150
#define CMP_SIZE 12

/* ------------------------------------------------------------------ text buffer */

typedef struct { char *s; size_t len, cap; int failed; } buf_t;

static void buf_addn(buf_t *b, const char *s, size_t n)
{
    if (b->failed) return;
    if (b->len + n + 1 > b->cap) {
        size_t cap = b->cap ? b->cap : 256;
        while (b->len + n + 1 > cap) cap *= 2;
        char *p = realloc(b->s, cap);
        if (!p) { b->failed = 1; return; }
        b->s = p; b->cap = cap;
    }
    memcpy(b->s + b->len, s, n);
    b->len += n;
    b->s[b->len] = 0;
}

static void buf_add(buf_t *b, const char *s) { buf_addn(b, s, strlen(s)); }

static void buf_printf(buf_t *b, const char *fmt, ...)
{
    char tmp[512];
    va_list ap;
    va_start(ap, fmt);
    int n = vsnprintf(tmp, sizeof tmp, fmt, ap);
    va_end(ap);
    if (n < 0) return;
    if ((size_t)n >= sizeof tmp) n = sizeof tmp - 1;
    buf_addn(b, tmp, (size_t)n);
}

/* A JSON string; anything outside printable ASCII is escaped (\u00XX) so the text stays ASCII. */
static void buf_json_str(buf_t *b, const char *s)
{
    buf_add(b, "\"");
    for (const unsigned char *p = (const unsigned char *)s; *p; p++) {
        char e[8];
        if (*p == '"') buf_add(b, "\\\"");
        else if (*p == '\\') buf_add(b, "\\\\");
        else if (*p == '\n') buf_add(b, "\\n");
        else if (*p == '\r') buf_add(b, "\\r");
        else if (*p == '\t') buf_add(b, "\\t");
        else if (*p < 0x20 || *p > 0x7e) { snprintf(e, sizeof e, "\\u%04x", *p); buf_add(b, e); }
        else buf_addn(b, (const char *)p, 1);
    }
    buf_add(b, "\"");
}

/* ------------------------------------------------------------------ returned strings */

enum { R_TEST, R_INIT, R_REG_WL, R_REG_SENSOR, R_DATA, R_INFO, R_TAGS, R_REGIONS, R_STEPS, R_COUNT };
static char *g_ret[R_COUNT];

static const char *g_oom =
    "{\"MessageCode\":4,\"MessageDescription\":\"Out of memory\",\"ReturnValue\":null}";

/* Keep b's text as the result of export `slot`, freeing that export's previous result. */
static const char *set_ret(int slot, buf_t *b)
{
    free(g_ret[slot]);
    g_ret[slot] = NULL;
    if (b->failed || !b->s) { free(b->s); return g_oom; }
    g_ret[slot] = b->s;
    return g_ret[slot];
}

static void json_head(buf_t *b, int code, const char *desc)
{
    buf_printf(b, "{\"MessageCode\":%d,\"MessageDescription\":", code);
    buf_json_str(b, desc);
    buf_add(b, ",\"ReturnValue\":");
}

static const char *ret_message(int slot, int code, const char *desc)
{
    buf_t b = {0};
    json_head(&b, code, desc);
    buf_add(&b, "null}");
    return set_ret(slot, &b);
}

/* ------------------------------------------------------------------ helpers */

static void num_text(char *out, size_t n, const char *fmt, double v)
{
    if (!isfinite(v)) { out[0] = 0; return; }
    snprintf(out, n, fmt, v);
    /* printf follows LC_NUMERIC; a host program may have set another one. */
    for (char *p = out; *p; p++) if (*p == ',') *p = '.';
}

/* Unix seconds without trailing zeros: 1700000000, 1700000000.5, 1700000000.03125. */
static void time_text(char *out, size_t n, double t)
{
    num_text(out, n, "%.5f", t);
    char *dot = strchr(out, '.');
    if (!dot) return;
    char *end = out + strlen(out) - 1;
    while (end > dot && *end == '0') *end-- = 0;
    if (end == dot) *end = 0;
}

static const char *base_name(const char *path)
{
    const char *b = path;
    for (const char *p = path; *p; p++) if (*p == '/' || *p == '\\') b = p + 1;
    return b;
}

/* The path as given; if it does not exist and holds '\', the same path with '/'. Caller frees. */
static char *resolve_path(const char *path)
{
    struct stat st;
    char *p = strdup(path);
    if (!p || stat(p, &st) == 0 || !strchr(p, '\\')) return p;
    for (char *q = p; *q; q++) if (*q == '\\') *q = '/';
    if (stat(p, &st) == 0) return p;
    strcpy(p, path);
    return p;
}

/* Reads a whole regular file. Returns 0 or an error code with msg filled. */
static int read_file(const char *what, const char *path, unsigned char **data, size_t *size,
                     char *msg, size_t msgn)
{
    struct stat st;
    *data = NULL; *size = 0;
    if (!path || !*path) { snprintf(msg, msgn, "No %s file given", what); return ERR_FILE; }
    char *real = resolve_path(path);
    if (!real) { snprintf(msg, msgn, "Out of memory"); return ERR_MEMORY; }
    if (stat(real, &st) != 0 || !S_ISREG(st.st_mode)) {
        snprintf(msg, msgn, "%s file not found: %s", what, path);
        free(real);
        return ERR_FILE;
    }
    FILE *f = fopen(real, "rb");
    free(real);
    if (!f) { snprintf(msg, msgn, "Cannot open %s file %s: %s", what, path, strerror(errno)); return ERR_FILE; }
    size_t n = (size_t)st.st_size;
    unsigned char *p = malloc(n ? n : 1);
    if (!p) { fclose(f); snprintf(msg, msgn, "Out of memory"); return ERR_MEMORY; }
    if (fread(p, 1, n, f) != n) {
        fclose(f); free(p);
        snprintf(msg, msgn, "Cannot read %s file %s", what, path);
        return ERR_FILE;
    }
    fclose(f);
    *data = p; *size = n;
    return 0;
}

static uint32_t u32le(const unsigned char *p) { return p[0] | p[1] << 8 | p[2] << 16 | (uint32_t)p[3] << 24; }
static uint16_t u16le(const unsigned char *p) { return (uint16_t)(p[0] | p[1] << 8); }
static float f32le(const unsigned char *p) { uint32_t u = u32le(p); float f; memcpy(&f, &u, 4); return f; }

/* A fixed NUL-padded char[n] as a printable ASCII C string. */
static void fixed_str(char *out, const unsigned char *p, size_t n)
{
    size_t i;
    for (i = 0; i < n && p[i]; i++) out[i] = (p[i] >= 0x20 && p[i] <= 0x7e) ? (char)p[i] : '?';
    out[i] = 0;
    while (i > 0 && out[i - 1] == ' ') out[--i] = 0;
}

/* ------------------------------------------------------------------ wireline logs */

enum { WL_DEPTH, WL_CDEPTH, WL_TENSION, WL_SPEED, WL_NCOLS };
static const char *wl_names[WL_NCOLS] = { "Depth", "CorrectedDepth", "Tension", "Speed" };

typedef struct { double time; double v[WL_NCOLS]; unsigned char has[WL_NCOLS]; size_t seq; } wl_row_t;

typedef struct {
    char *path;
    int cols[WL_NCOLS];          /* column present in this file */
    wl_row_t *rows;
    size_t nrows;
} wl_file_t;

static wl_file_t *g_wl;
static size_t g_nwl;

static void wl_free(wl_file_t *f) { free(f->path); free(f->rows); memset(f, 0, sizeof *f); }

/* 'yyyy-MM-dd HH:mm:ss' (also 'T' and fractional seconds) as local Unix seconds. */
static int parse_time(const char *s, double *out)
{
    int Y, M, D, h, m, n = 0;
    double sec;
    if (!s) return 0;
    if (sscanf(s, "%d-%d-%d%*1[ T]%d:%d:%lf%n", &Y, &M, &D, &h, &m, &sec, &n) != 6) return 0;
    while (s[n] == ' ') n++;
    if (s[n]) return 0;
    if (M < 1 || M > 12 || D < 1 || D > 31 || h < 0 || h > 23 || m < 0 || m > 59 || sec < 0 || sec >= 61) return 0;
    struct tm tm = {0};
    tm.tm_year = Y - 1900; tm.tm_mon = M - 1; tm.tm_mday = D;
    tm.tm_hour = h; tm.tm_min = m; tm.tm_sec = (int)sec;
    tm.tm_isdst = -1;
    time_t t = mktime(&tm);
    if (t == (time_t)-1 && !(Y == 1969 && M == 12 && D == 31)) return 0;
    *out = (double)t + (sec - (int)sec);
    return 1;
}

static int load_wireline(const char *path, wl_file_t *out, char *msg, size_t msgn)
{
    struct stat st;
    sqlite3 *db = NULL;
    sqlite3_stmt *st_info = NULL, *st_rows = NULL;
    int rc = 0, has_time = 0;
    buf_t sql = {0};

    memset(out, 0, sizeof *out);
    if (!path || !*path) { snprintf(msg, msgn, "No wireline file given"); return ERR_FILE; }
    char *real = resolve_path(path);
    if (!real) { snprintf(msg, msgn, "Out of memory"); return ERR_MEMORY; }
    if (stat(real, &st) != 0 || !S_ISREG(st.st_mode)) {
        snprintf(msg, msgn, "Wireline file not found: %s", path);
        free(real);
        return ERR_FILE;
    }
    if (sqlite3_open_v2(real, &db, SQLITE_OPEN_READONLY, NULL) != SQLITE_OK) {
        snprintf(msg, msgn, "Cannot open wireline file %s: %s", path, db ? sqlite3_errmsg(db) : "sqlite3_open_v2 failed");
        rc = ERR_FILE; goto done;
    }
    if (sqlite3_prepare_v2(db, "PRAGMA table_info(\"Data\")", -1, &st_info, NULL) != SQLITE_OK) {
        snprintf(msg, msgn, "Wireline file %s is not a SQLite database: %s", path, sqlite3_errmsg(db));
        rc = ERR_FORMAT; goto done;
    }
    int step;
    while ((step = sqlite3_step(st_info)) == SQLITE_ROW) {
        const char *name = (const char *)sqlite3_column_text(st_info, 1);
        if (!name) continue;
        if (strcasecmp(name, "Time") == 0) has_time = 1;
        for (int c = 0; c < WL_NCOLS; c++) if (strcasecmp(name, wl_names[c]) == 0) out->cols[c] = 1;
    }
    if (step != SQLITE_DONE) {
        snprintf(msg, msgn, "Wireline file %s is not a SQLite database: %s", path, sqlite3_errmsg(db));
        rc = ERR_FORMAT; goto done;
    }
    if (!has_time) {
        snprintf(msg, msgn, "Wireline file %s has no table Data with a column Time", path);
        rc = ERR_FORMAT; goto done;
    }

    buf_add(&sql, "SELECT \"Time\"");
    for (int c = 0; c < WL_NCOLS; c++) { buf_add(&sql, ", "); buf_add(&sql, out->cols[c] ? wl_names[c] : "NULL"); }
    buf_add(&sql, " FROM \"Data\"");   /* file order; rows are sorted by time when read */
    if (sql.failed) { snprintf(msg, msgn, "Out of memory"); rc = ERR_MEMORY; goto done; }
    if (sqlite3_prepare_v2(db, sql.s, -1, &st_rows, NULL) != SQLITE_OK) {
        snprintf(msg, msgn, "Cannot read table Data of %s: %s", path, sqlite3_errmsg(db));
        rc = ERR_FORMAT; goto done;
    }
    size_t cap = 0;
    while ((step = sqlite3_step(st_rows)) == SQLITE_ROW) {
        if (out->nrows == cap) {
            cap = cap ? cap * 2 : 256;
            wl_row_t *p = realloc(out->rows, cap * sizeof *p);
            if (!p) { snprintf(msg, msgn, "Out of memory"); rc = ERR_MEMORY; goto done; }
            out->rows = p;
        }
        wl_row_t *r = &out->rows[out->nrows];
        memset(r, 0, sizeof *r);
        const char *ts = (const char *)sqlite3_column_text(st_rows, 0);
        if (!parse_time(ts, &r->time)) {
            snprintf(msg, msgn, "Wireline file %s, row %zu of table Data: Time '%.40s' is not yyyy-MM-dd HH:mm:ss",
                     path, out->nrows + 1, ts ? ts : "(null)");
            rc = ERR_FORMAT; goto done;
        }
        for (int c = 0; c < WL_NCOLS; c++) {
            if (sqlite3_column_type(st_rows, c + 1) == SQLITE_NULL) continue;
            r->v[c] = sqlite3_column_double(st_rows, c + 1);
            r->has[c] = 1;
        }
        out->nrows++;
    }
    if (step != SQLITE_DONE) {
        snprintf(msg, msgn, "Cannot read table Data of %s: %s", path, sqlite3_errmsg(db));
        rc = ERR_FORMAT; goto done;
    }
    if (out->nrows == 0) {
        snprintf(msg, msgn, "Table Data of wireline file %s holds no rows", path);
        rc = ERR_FORMAT; goto done;
    }
    out->path = strdup(path);
    if (!out->path) { snprintf(msg, msgn, "Out of memory"); rc = ERR_MEMORY; goto done; }

done:
    free(sql.s);
    sqlite3_finalize(st_info);
    sqlite3_finalize(st_rows);
    if (db) sqlite3_close(db);
    free(real);
    if (rc) wl_free(out);
    return rc;
}

static int cmp_wl_row(const void *a, const void *b)
{
    const wl_row_t *x = a, *y = b;
    if (x->time < y->time) return -1;
    if (x->time > y->time) return 1;
    return x->seq < y->seq ? -1 : x->seq > y->seq;
}

/* All registered logs as one time-ordered row array; cols[] = union of the files' columns. */
static wl_row_t *wl_merge(size_t *n, int cols[WL_NCOLS])
{
    size_t total = 0, k = 0;
    for (int c = 0; c < WL_NCOLS; c++) cols[c] = 0;
    for (size_t i = 0; i < g_nwl; i++) {
        total += g_wl[i].nrows;
        for (int c = 0; c < WL_NCOLS; c++) cols[c] |= g_wl[i].cols[c];
    }
    *n = total;
    wl_row_t *rows = malloc((total ? total : 1) * sizeof *rows);
    if (!rows) return NULL;
    for (size_t i = 0; i < g_nwl; i++)
        for (size_t j = 0; j < g_wl[i].nrows; j++) { rows[k] = g_wl[i].rows[j]; rows[k].seq = k; k++; }
    qsort(rows, total, sizeof *rows, cmp_wl_row);
    return rows;
}

/* Index of the last row with time <= t, or -1. */
static long wl_at(const wl_row_t *rows, size_t n, double t)
{
    long lo = 0, hi = (long)n - 1, found = -1;
    while (lo <= hi) {
        long mid = lo + (hi - lo) / 2;
        if (rows[mid].time <= t) { found = mid; lo = mid + 1; } else hi = mid - 1;
    }
    return found;
}

/* ------------------------------------------------------------------ sensor files */

typedef struct { uint32_t ticks, raw_p, raw_t; size_t seq; } sample_t;

typedef struct {
    int registered;
    char *inf_path, *cmp_path, *cal_path;
    unsigned char cal[CAL_SIZE];
    unsigned char *inf;
    size_t ninf;                  /* snapshots */
    sample_t *samples;
    size_t nsamples;
} sensor_t;

static sensor_t g_sensor;

static void sensor_free(sensor_t *s)
{
    free(s->inf_path); free(s->cmp_path); free(s->cal_path);
    free(s->inf); free(s->samples);
    memset(s, 0, sizeof *s);
}

static int cmp_sample(const void *a, const void *b)
{
    const sample_t *x = a, *y = b;
    if (x->ticks != y->ticks) return x->ticks < y->ticks ? -1 : 1;
    return x->seq < y->seq ? -1 : x->seq > y->seq;
}

static int load_sensor(const char *inf, const char *cmp, const char *cal, sensor_t *s, char *msg, size_t msgn)
{
    unsigned char *data = NULL;
    size_t size = 0;
    int rc;

    memset(s, 0, sizeof *s);
    /* .cal */
    if ((rc = read_file("Calibration (.cal)", cal, &data, &size, msg, msgn))) goto fail;
    if (size != CAL_SIZE) {
        snprintf(msg, msgn, "Calibration file %s has %zu bytes, expected %d", cal, size, CAL_SIZE);
        rc = ERR_FORMAT; goto fail;
    }
    memcpy(s->cal, data, CAL_SIZE);
    free(data); data = NULL;

    /* .inf */
    if ((rc = read_file("Info (.inf)", inf, &data, &size, msg, msgn))) goto fail;
    if (size == 0 || size % INF_SIZE) {
        snprintf(msg, msgn, "Info file %s has %zu bytes, expected a non-zero multiple of %d", inf, size, INF_SIZE);
        rc = ERR_FORMAT; goto fail;
    }
    s->inf = data; s->ninf = size / INF_SIZE;
    data = NULL;

    /* .cmp */
    if ((rc = read_file("Data (.cmp)", cmp, &data, &size, msg, msgn))) goto fail;
    if (size % CMP_SIZE) {
        snprintf(msg, msgn, "Data file %s has %zu bytes, not a multiple of %d", cmp, size, CMP_SIZE);
        rc = ERR_FORMAT; goto fail;
    }
    size_t n = size / CMP_SIZE;
    s->samples = malloc((n ? n : 1) * sizeof *s->samples);
    if (!s->samples) { snprintf(msg, msgn, "Out of memory"); rc = ERR_MEMORY; goto fail; }
    for (size_t i = 0; i < n; i++) {
        const unsigned char *p = data + i * CMP_SIZE;
        uint32_t ticks = u32le(p), rp = u32le(p + 4), rt = u32le(p + 8);
        if (ticks == 0xFFFFFFFFu && rp == 0xFFFFFFFFu && rt == 0xFFFFFFFFu) break;   /* erased flash */
        sample_t *sm = &s->samples[s->nsamples];
        sm->ticks = ticks; sm->raw_p = rp; sm->raw_t = rt; sm->seq = s->nsamples;
        s->nsamples++;
    }
    free(data); data = NULL;
    if (s->nsamples == 0) {
        snprintf(msg, msgn, "Data file %s holds no samples", cmp);
        rc = ERR_FORMAT; goto fail;
    }
    qsort(s->samples, s->nsamples, sizeof *s->samples, cmp_sample);

    s->inf_path = strdup(inf); s->cmp_path = strdup(cmp); s->cal_path = strdup(cal);
    if (!s->inf_path || !s->cmp_path || !s->cal_path) { snprintf(msg, msgn, "Out of memory"); rc = ERR_MEMORY; goto fail; }
    s->registered = 1;
    return 0;

fail:
    free(data);
    sensor_free(s);
    return rc;
}

/* calibration_info at `off` of sensor_info: S1 f32 @4, S2 f32 @8, Offset i32 @12. */
static double decode(const unsigned char *cal, size_t off, uint32_t raw)
{
    float s1 = f32le(cal + off + 4), s2 = f32le(cal + off + 8);
    int32_t offset = (int32_t)u32le(cal + off + 12);
    return (double)s1 * raw + (double)s2 + offset;   /* printed with 7 digits: S1, S2 are floats */
}

/* ------------------------------------------------------------------ table output */

static void table_begin(buf_t *b, const char *desc, const char *const *cols, int ncols)
{
    json_head(b, 0, desc);
    buf_add(b, "{\"ColumnDefs\":[");
    for (int i = 0; i < ncols; i++) { if (i) buf_add(b, ","); buf_json_str(b, cols[i]); }
    buf_add(b, "],\"Data\":[");
}

static void table_end(buf_t *b) { buf_add(b, "]}}"); }

static int nothing_registered(void) { return g_nwl == 0 && !g_sensor.registered; }

static const char *ret_empty_table(int slot, const char *what, const char *const *cols, int ncols)
{
    char desc[96];
    if (nothing_registered()) {
        snprintf(desc, sizeof desc, "Read %s: no wireline or sensor files registered", what);
        return ret_message(slot, ERR_NOTHING, desc);
    }
    buf_t b = {0};
    snprintf(desc, sizeof desc, "%s: 0 rows (the inputs hold none)", what);
    table_begin(&b, desc, cols, ncols);
    table_end(&b);
    return set_ret(slot, &b);
}

/* ------------------------------------------------------------------ exports */

const char *g_BACKEND_Test(const char *text)
{
    buf_t b = {0};
    buf_add(&b, BACKEND_VERSION ": test ");
    for (const unsigned char *p = (const unsigned char *)(text ? text : ""); *p; p++) {
        char c = (*p >= 0x20 && *p <= 0x7e) ? (char)*p : '?';
        buf_addn(&b, &c, 1);
    }
    if (b.failed) { free(b.s); return "Out of memory"; }
    free(g_ret[R_TEST]);
    g_ret[R_TEST] = b.s;
    return b.s;
}

static void clear_inputs(void)
{
    for (size_t i = 0; i < g_nwl; i++) wl_free(&g_wl[i]);
    free(g_wl);
    g_wl = NULL; g_nwl = 0;
    sensor_free(&g_sensor);
}

/* Returns "" on success: the program shows any text it returns as the reader's message. */
const char *g_BACKEND_Initialize(void)
{
    clear_inputs();
    return "";
}

void g_BACKEND_Release(void)
{
    clear_inputs();
    for (int i = 0; i < R_COUNT; i++) { free(g_ret[i]); g_ret[i] = NULL; }
}

const char *g_BACKEND_Register_Wireline(const char *path)
{
    char msg[1024];
    wl_file_t f;
    int rc = load_wireline(path, &f, msg, sizeof msg);
    if (rc) return ret_message(R_REG_WL, rc, msg);

    /* The same file registered again replaces its earlier rows; other files add theirs. */
    size_t i;
    for (i = 0; i < g_nwl; i++) if (strcmp(g_wl[i].path, f.path) == 0) break;
    if (i == g_nwl) {
        wl_file_t *p = realloc(g_wl, (g_nwl + 1) * sizeof *p);
        if (!p) { wl_free(&f); return ret_message(R_REG_WL, ERR_MEMORY, "Out of memory"); }
        g_wl = p; g_nwl++;
    } else {
        wl_free(&g_wl[i]);
    }
    g_wl[i] = f;

    snprintf(msg, sizeof msg, "Wireline file registered: %zu rows", f.nrows);
    return ret_message(R_REG_WL, 0, msg);
}

const char *g_BACKEND_Register_Sensor(const char *inf, const char *cmp, const char *cal)
{
    char msg[1024];
    sensor_t s;
    int rc = load_sensor(inf, cmp, cal, &s, msg, sizeof msg);
    if (rc) return ret_message(R_REG_SENSOR, rc, msg);
    sensor_free(&g_sensor);
    g_sensor = s;
    snprintf(msg, sizeof msg, "Sensor files registered: %zu samples, %zu snapshots", s.nsamples, s.ninf);
    return ret_message(R_REG_SENSOR, 0, msg);
}

const char *g_BACKEND_Read_Data(void)
{
    if (nothing_registered())
        return ret_message(R_DATA, ERR_NOTHING, "Read Data: no wireline or sensor files registered");

    int cols[WL_NCOLS];
    size_t nwl = 0;
    wl_row_t *wl = wl_merge(&nwl, cols);
    if (!wl) return ret_message(R_DATA, ERR_MEMORY, "Out of memory");

    const char *defs[2 + WL_NCOLS + 2];
    int nd = 0;
    defs[nd++] = "Time";
    for (int c = 0; c < WL_NCOLS; c++) if (cols[c]) defs[nd++] = wl_names[c];
    if (g_sensor.registered) { defs[nd++] = "Temperature"; defs[nd++] = "Pressure"; }

    size_t nrows = g_sensor.registered ? g_sensor.nsamples : nwl;
    char desc[160], cell[64];
    if (g_sensor.registered)
        snprintf(desc, sizeof desc, "%zu rows (sensor samples%s)", nrows,
                 nwl ? ", times from the wireline start" : ", times from 0: the start time is not known");
    else
        snprintf(desc, sizeof desc, "%zu rows (wireline log)", nrows);

    buf_t b = {0};
    table_begin(&b, desc, defs, nd);
    for (size_t i = 0; i < nrows; i++) {
        double t;
        long w;
        if (g_sensor.registered) {
            t = (nwl ? wl[0].time : 0.0) + g_sensor.samples[i].ticks / TICKS_PER_SECOND;
            w = nwl ? wl_at(wl, nwl, t) : -1;
        } else {
            t = wl[i].time;
            w = (long)i;
        }
        buf_add(&b, i ? ",[" : "[");
        time_text(cell, sizeof cell, t);
        buf_json_str(&b, cell);
        for (int c = 0; c < WL_NCOLS; c++) {
            if (!cols[c]) continue;
            cell[0] = 0;
            if (w >= 0 && wl[w].has[c]) num_text(cell, sizeof cell, "%.10g", wl[w].v[c]);
            buf_add(&b, ",");
            buf_json_str(&b, cell);
        }
        if (g_sensor.registered) {
            const sample_t *s = &g_sensor.samples[i];
            num_text(cell, sizeof cell, "%.7g", decode(g_sensor.cal, 140, s->raw_t));
            buf_add(&b, ",");
            buf_json_str(&b, cell);
            num_text(cell, sizeof cell, "%.7g", decode(g_sensor.cal, 24, s->raw_p));
            buf_add(&b, ",");
            buf_json_str(&b, cell);
        }
        buf_add(&b, "]");
    }
    table_end(&b);
    free(wl);
    return set_ret(R_DATA, &b);
}

static void info_row(buf_t *b, int *n, const char *caption, const char *data)
{
    buf_add(b, (*n)++ ? ",[" : "[");
    buf_json_str(b, caption);
    buf_add(b, ",");
    buf_json_str(b, data);
    buf_add(b, "]");
}

static void info_num(buf_t *b, int *n, const char *caption, const char *fmt, double v)
{
    char cell[64];
    num_text(cell, sizeof cell, fmt, v);
    info_row(b, n, caption, cell);
}

static void info_time(buf_t *b, int *n, const char *caption, double t)
{
    char cell[32];
    time_t tt = (time_t)floor(t);
    struct tm tm;
    if (!localtime_r(&tt, &tm) || !strftime(cell, sizeof cell, "%Y-%m-%d %H:%M:%S", &tm)) cell[0] = 0;
    info_row(b, n, caption, cell);
}

const char *g_BACKEND_Read_Info(void)
{
    static const char *const defs[] = { "Caption", "Data" };
    if (nothing_registered())
        return ret_message(R_INFO, ERR_NOTHING, "Read Info: no wireline or sensor files registered");

    buf_t b = {0};
    int n = 0;
    char s[64];
    table_begin(&b, "Info", defs, 2);

    if (g_sensor.registered) {
        const unsigned char *st = g_sensor.inf;          /* first snapshot: device_status */
        const unsigned char *di = st + 28;               /* device_info */
        const unsigned char *oi = st + 28 + 66;          /* operation_info */
        const unsigned char *cal = g_sensor.cal;         /* sensor_info */

        fixed_str(s, di + 34, 16); info_row(&b, &n, "Serial Number", s);
        fixed_str(s, di + 16, 8);  info_row(&b, &n, "Device", s);
        fixed_str(s, di + 0, 16);  info_row(&b, &n, "Manufacturer", s);
        fixed_str(s, di + 24, 6);  info_row(&b, &n, "Version", s);
        info_num(&b, &n, "Memory Size", "%.0f", u32le(di + 50));

        uint32_t delay = u32le(oi + 0), period = u32le(oi + 4), gate = u32le(oi + 8);
        uint32_t count = u32le(oi + 12), mstart = u32le(oi + 16), key = u32le(oi + 20);
        info_num(&b, &n, "Delay (s)", "%.10g", delay / TICKS_PER_SECOND);
        info_num(&b, &n, "Period (s)", "%.10g", period / TICKS_PER_SECOND);
        info_num(&b, &n, "Gate Time (s)", "%.10g", gate / TICKS_PER_SECOND);
        if (count == 0xFFFFFFFFu) info_row(&b, &n, "Count", "No limit");
        else info_num(&b, &n, "Count", "%.0f", count);
        info_num(&b, &n, "Memory Start", "%.0f", mstart);
        snprintf(s, sizeof s, "%08X", (unsigned)key); info_row(&b, &n, "Operation Key", s);
        info_num(&b, &n, "Operation Counter", "%.0f", u32le(oi + 24));
        info_num(&b, &n, "Bad Clusters", "%.0f", st[25]);

        info_num(&b, &n, "Sensor Serial Number", "%.0f", u32le(cal + 4));
        fixed_str(s, cal + 8, 8); info_row(&b, &n, "Sensor Port", s);
        info_num(&b, &n, "Calibration File Type", "%.0f", u16le(cal + 0));
        info_num(&b, &n, "Calibration Version", "%.0f", u16le(cal + 2));
        info_num(&b, &n, "Pressure S1", "%.7g", f32le(cal + 24 + 4));
        info_num(&b, &n, "Pressure S2", "%.7g", f32le(cal + 24 + 8));
        info_num(&b, &n, "Pressure Offset", "%.0f", (int32_t)u32le(cal + 24 + 12));
        info_num(&b, &n, "Temperature S1", "%.7g", f32le(cal + 140 + 4));
        info_num(&b, &n, "Temperature S2", "%.7g", f32le(cal + 140 + 8));
        info_num(&b, &n, "Temperature Offset", "%.0f", (int32_t)u32le(cal + 140 + 12));

        info_num(&b, &n, "Samples", "%.0f", (double)g_sensor.nsamples);
        info_num(&b, &n, "First Sample (s)", "%.10g", g_sensor.samples[0].ticks / TICKS_PER_SECOND);
        info_num(&b, &n, "Last Sample (s)", "%.10g", g_sensor.samples[g_sensor.nsamples - 1].ticks / TICKS_PER_SECOND);
        info_num(&b, &n, "Snapshots", "%.0f", (double)g_sensor.ninf);
        info_row(&b, &n, "Calibration File", base_name(g_sensor.cal_path));
        info_row(&b, &n, "Info File", base_name(g_sensor.inf_path));
        info_row(&b, &n, "Data File", base_name(g_sensor.cmp_path));
    }

    if (g_nwl) {
        int cols[WL_NCOLS];
        size_t nwl = 0;
        wl_row_t *wl = wl_merge(&nwl, cols);
        if (!wl) { free(b.s); return ret_message(R_INFO, ERR_MEMORY, "Out of memory"); }
        for (size_t i = 0; i < g_nwl; i++) info_row(&b, &n, "Wireline File", base_name(g_wl[i].path));
        info_num(&b, &n, "Wireline Rows", "%.0f", (double)nwl);
        info_time(&b, &n, "Wireline Start", wl[0].time);
        info_time(&b, &n, "Wireline End", wl[nwl - 1].time);
        free(wl);
    }

    table_end(&b);
    return set_ret(R_INFO, &b);
}

const char *g_BACKEND_Read_Tags(void)
{
    static const char *const defs[] = { "Index", "Field", "Caption" };
    return ret_empty_table(R_TAGS, "Tags", defs, 3);
}

const char *g_BACKEND_Read_Steps(void)
{
    static const char *const defs[] = { "StartTime", "EndTime", "Caption", "Depth", "Type" };
    return ret_empty_table(R_STEPS, "Steps", defs, 5);
}

const char *g_BACKEND_Read_Regions(void)
{
    static const char *const defs[] = { "StartTime", "EndTime", "Caption", "Color" };
    return ret_empty_table(R_REGIONS, "Regions", defs, 4);
}
