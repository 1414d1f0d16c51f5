/* Stand-in for LIBMQG_DotNet.dll, the native library of the MQG pressure/temperature gauge.
 * This is a SIMULATED device for running SelvoNo under Mono on Linux; it is NOT the real
 * library and talks to no hardware. One gauge is simulated on the port "COM 3".
 *
 * Exports: the functions src/Class/MQG.cs calls (plain C; StdCall/Cdecl mean nothing here).
 * Layouts: Pack=1, little-endian, as documented in shared/gaps/device.md.
 * Time: the device state advances with CLOCK_MONOTONIC, computed lazily on every call under a
 * mutex (no thread). The device lives as long as the process: Shutdown/Init only close/open
 * the "port", a running job keeps sampling meanwhile, boot mode survives them.
 * The last error code/string and the returned struct buffers are per calling thread, so the
 * status timer thread cannot overwrite the code another thread is about to check.
 * No libm: the build line does not link it, so the sensor model uses its own sine.
 */
#include <stdint.h>
#include <stdio.h>
#include <string.h>
#include <time.h>
#include <pthread.h>
#include <sys/stat.h>

#define TICKS_PER_S   32
#define NS_PER_TICK   31250000LL          /* 1e9 / 32, exact */
#define WSTART_NS     3000000000LL        /* stands in for the push start trigger */
#define WSTOP_NS      3000000000LL        /* stands in for the push stop trigger */
#define ERASE_NS      400000000LL
#define SCAN_NS       300000000LL
#define MIN_RUN_TICKS 32                  /* STARTED lasts at least 1 s (seen by a 600 ms poller) */
#define FLASH_SIZE    (4u << 20)
#define REC_SIZE      12u
#define EXPORT_CHUNK  2000u
#define PASS_CODE     0xA2CD1958u
#define PAGE_SIZE     256u
#define PAGE_COUNT    240u                /* Application_Size = 61440 (fits the u16) */
#define UPG_STEP      (4u * PAGE_SIZE)    /* written per Bootloader_Status poll */

enum { ST_IDLE = 0, ST_STARTED = 1, ST_ERASE = 4, ST_STOPPED = 5, ST_WSTART = 6, ST_WSTOP = 7, ST_SCAN = 9 };
enum { E_OK = 0, E_INIT = 1, E_PORT = 2, E_STATE = 3, E_ARG = 4, E_KEY = 5, E_BOOT = 6, E_APP = 7, E_FILE = 8 };

#pragma pack(push, 1)
typedef struct { uint8_t State; uint32_t Error, Pressure, Temperature, Global_Time, Memory_Address, Stop_Time;
                 uint8_t Bad_Clusters; uint16_t Battery_Voltage; } device_status;
typedef struct { char Manufacturer[16]; char Device[8]; char Version[6]; uint32_t Production_Date;
                 char Serial_Number[16]; uint32_t Memory_Size; uint16_t Voltage_Min, Voltage_Max;
                 uint32_t Current_Consumption; uint16_t Operating_Temperature_Min, Operating_Temperature_Max; } device_info;
typedef struct { uint8_t Category, Prescale; int8_t N1, N2; float S1, S2; int32_t Offset; } calibration_info;
typedef struct { uint16_t File_Type, Version; uint32_t SerNo; char PortNo[8]; uint32_t CalDate;
                 int8_t PMin, PMax, TMin, TMax; calibration_info CalP; int32_t CoeffP[25];
                 calibration_info CalT; int32_t CoeffT[24]; uint8_t End_Of_File[3]; uint8_t Checksum; } sensor_info;
typedef struct { uint32_t Delay, Period, Gate_Time, Count, Memory_Start, Operation_Key; } job_specs;
typedef struct { job_specs Last_Job; uint32_t Operation_Counter, Write_Cycle_Counter, Reset_Counter,
                 Battery_Voltage, Stop_Address; float Crystal_Compensation[3]; } operation_info;
typedef struct { char Device_Name[4]; uint16_t Version, Page_Size, Page_Count, Application_Size,
                 Current_Address, Reserved[9]; } boot_state;
#pragma pack(pop)

_Static_assert(sizeof(device_status) == 28, "device_status");
_Static_assert(sizeof(device_info) == 66, "device_info");
_Static_assert(sizeof(calibration_info) == 16, "calibration_info");
_Static_assert(sizeof(sensor_info) == 256, "sensor_info");
_Static_assert(sizeof(job_specs) == 24, "job_specs");
_Static_assert(sizeof(operation_info) == 56, "operation_info");
_Static_assert(sizeof(boot_state) == 32, "boot_state");

#define CAT_PRESSURE    1
#define CAT_TEMPERATURE 2
/* Calibration of the simulated sensor: value = S1 * raw + S2 + Offset. */
static const calibration_info CAL_P = { CAT_PRESSURE, 1, 0, 0, 0.001f, -500.0f, -2 };   /* psi  */
static const calibration_info CAL_T = { CAT_TEMPERATURE, 1, 0, 0, 0.0001f, -40.0f, 0 }; /* degC */

/* ---- the device (process-wide, survives Shutdown/Init) ---- */
static pthread_mutex_t mx = PTHREAD_MUTEX_INITIALIZER;
static struct {
    int64_t t0;                      /* power-on (first call), monotonic ns */
    int inited, port_open, port_idx, boot;
    uint8_t state, bad_clusters;
    int64_t t_until;                 /* end of ERASE/SCAN/WSTOP */
    int64_t trig_ns;                 /* end of WSTART = job tick 0 */
    uint64_t end_tick;               /* job tick at which STARTED turns STOPPED */
    uint32_t eff_count, n_samples, total_samples;
    uint32_t last_p, last_t, stop_time, flash_end;
    uint64_t rd_pos, rd_end;
    operation_info op;
    uint16_t version;                /* 107 = "1.07" */
    int upg_active; uint32_t upg_addr;
} D = { .version = 107, .op = { .Crystal_Compensation = { 1.0f, -3.5e-8f, 1.2e-10f } } };
static uint8_t flash[FLASH_SIZE];
static const char *const PORTS[] = { "COM 3" };
#define NPORTS ((int)(sizeof PORTS / sizeof PORTS[0]))

/* ---- per-thread error and result buffers ---- */
static __thread int err_code;
static __thread char err_str[160] = "No error";
static __thread device_status tl_status;
static __thread device_info tl_info;
static __thread operation_info tl_op;
static __thread sensor_info tl_sensor;
static __thread boot_state tl_boot;

static void set_err(int code, const char *msg)
{
    err_code = code;
    snprintf(err_str, sizeof err_str, "%s", code ? msg : "No error");
}

static int64_t now_ns(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_MONOTONIC, &ts);
    return (int64_t)ts.tv_sec * 1000000000LL + ts.tv_nsec;
}

static uint32_t uptime_ticks(int64_t now) { return (uint32_t)((now - D.t0) / NS_PER_TICK); }

/* sine without libm: range-reduce to [-pi, pi], then a Taylor series to x^15 */
static double sine(double x)
{
    const double PI = 3.14159265358979323846, TWO_PI = 2 * PI;
    x -= TWO_PI * (double)(long long)(x / TWO_PI);
    if (x > PI) x -= TWO_PI;
    if (x < -PI) x += TWO_PI;
    double x2 = x * x, term = x, sum = x;
    for (int n = 1; n <= 7; n++) { term *= -x2 / ((2 * n) * (2 * n + 1)); sum += term; }
    return sum;
}

/* The well: pressure and temperature t seconds after the job's trigger (a slow saturating
 * ramp plus a sine), turned into raw counts through the calibration. */
static uint32_t to_raw(double v, const calibration_info *c)
{
    double r = (v - c->S2 - c->Offset) / c->S1;
    return r <= 0 ? 0 : (uint32_t)(r + 0.5);
}
static uint32_t raw_p(double t) { return to_raw(900.0 + 1800.0 * t / (t + 3600.0) + 30.0 * sine(t * 0.15708), &CAL_P); }
static uint32_t raw_t(double t) { return to_raw(30.0 + 90.0 * t / (t + 5400.0) + 2.0 * sine(t * 0.11424), &CAL_T); }

static void put32(uint8_t *p, uint32_t v) { p[0] = v; p[1] = v >> 8; p[2] = v >> 16; p[3] = v >> 24; }

/* Append the samples whose gate has closed by job tick `tick`. Sample k is taken at
 * Delay + k*Period and written when its gate (Gate_Time < Period) ends. */
static void take_samples(uint64_t tick)
{
    const job_specs *j = &D.op.Last_Job;
    uint64_t first = (uint64_t)j->Delay + j->Gate_Time, due = 0;
    if (tick >= first) due = (tick - first) / j->Period + 1;
    if (due > D.eff_count) due = D.eff_count;
    while (D.n_samples < due) {
        uint32_t st = j->Delay + D.n_samples * j->Period;
        double t = (double)st / TICKS_PER_S;
        D.last_p = raw_p(t);
        D.last_t = raw_t(t);
        uint8_t *r = flash + D.flash_end;
        put32(r, st); put32(r + 4, D.last_p); put32(r + 8, D.last_t);
        D.flash_end += REC_SIZE;
        D.n_samples++;
        D.total_samples++;
    }
}

static void finish_job(void)
{
    D.op.Stop_Address = D.flash_end;
    if (D.op.Last_Job.Count == 0xFFFFFFFFu)     /* an open-ended job reports what it took */
        D.op.Last_Job.Count = D.n_samples;
}

/* bring the simulated device up to `now` */
static void update(int64_t now)
{
    for (;;) {
        switch (D.state) {
        case ST_ERASE: case ST_SCAN:
            if (now >= D.t_until) D.state = ST_IDLE;
            return;
        case ST_WSTART:
            if (now < D.trig_ns) return;
            D.state = ST_STARTED;
            continue;
        case ST_STARTED: {
            int64_t end_ns = D.trig_ns + (int64_t)D.end_tick * NS_PER_TICK;
            int64_t upto = now < end_ns ? now : end_ns;
            take_samples((uint64_t)((upto - D.trig_ns) / NS_PER_TICK));
            if (now >= end_ns) { D.state = ST_STOPPED; D.stop_time = uptime_ticks(end_ns); }
            return;
        }
        case ST_WSTOP:
            if (now >= D.t_until) { finish_job(); D.state = ST_IDLE; }
            return;
        default:
            return;
        }
    }
}

static int64_t enter(void)
{
    pthread_mutex_lock(&mx);
    int64_t now = now_ns();
    if (!D.t0) D.t0 = now - 1;
    update(now);
    return now;
}
#define LEAVE() pthread_mutex_unlock(&mx)

/* open port and the wanted firmware mode (app = 1: application, 0: bootloader); sets the error */
static int ready(int app)
{
    if (!D.inited) { set_err(E_INIT, "Library not initialised (call g_MQG_Init)"); return 0; }
    if (!D.port_open) { set_err(E_PORT, "No port open (call g_MQG_Switch_Port)"); return 0; }
    if (app && D.boot) { set_err(E_BOOT, "Device is in boot mode"); return 0; }
    if (!app && !D.boot) { set_err(E_APP, "Device is not in boot mode"); return 0; }
    set_err(E_OK, NULL);
    return 1;
}

static uint16_t battery_mv(void)
{
    uint32_t drop = D.total_samples / 500;
    return (uint16_t)(3650 - (drop > 350 ? 350 : drop));
}

/* ================= exports ================= */

void g_MQG_Init(void)
{
    enter();
    D.inited = 1; D.port_open = 0;
    set_err(E_OK, NULL);
    LEAVE();
}

void g_MQG_Shutdown(void)
{
    enter();
    D.inited = 0; D.port_open = 0; D.rd_pos = D.rd_end = 0;
    set_err(E_OK, NULL);
    LEAVE();
}

int g_MQG_Error_Code(void) { return err_code; }
const char *g_MQG_Error_String(void) { return err_str; }

const char *g_MQG_Switch_Port(int delta)
{
    enter();
    D.inited = 1;   /* pnlConnection reconnects after Shutdown without calling Init again */
    if (!D.port_open) D.port_idx = delta >= 0 ? 0 : NPORTS - 1;
    else D.port_idx = ((D.port_idx + delta) % NPORTS + NPORTS) % NPORTS;
    D.port_open = 1; D.rd_pos = D.rd_end = 0;
    const char *r = PORTS[D.port_idx];
    set_err(E_OK, NULL);
    LEAVE();
    return r;
}

const device_status *g_MQG_Read_Device_Status(void)
{
    const device_status *r = NULL;
    int64_t now = enter();
    if (ready(1)) {
        device_status *s = &tl_status;
        int live = D.state == ST_STARTED || D.state == ST_STOPPED || D.state == ST_WSTOP;
        memset(s, 0, sizeof *s);
        s->State = D.state;
        s->Pressure = live ? D.last_p : 0;
        s->Temperature = live ? D.last_t : 0;
        s->Global_Time = uptime_ticks(now);
        s->Memory_Address = D.flash_end;
        s->Stop_Time = D.stop_time;
        s->Bad_Clusters = D.bad_clusters;
        s->Battery_Voltage = battery_mv();
        r = s;
    }
    LEAVE();
    return r;
}

const device_info *g_MQG_Read_Device_Info(void)
{
    const device_info *r = NULL;
    enter();
    if (ready(1)) {
        device_info *i = &tl_info;
        memset(i, 0, sizeof *i);
        strcpy(i->Manufacturer, "Simulated MQG");
        strcpy(i->Device, "MQG");
        snprintf(i->Version, sizeof i->Version, "%u.%02u", D.version / 100u % 100u, D.version % 100u);
        i->Production_Date = 1673740800u;               /* 2023-01-15, unix time */
        strcpy(i->Serial_Number, "SIM20230417");
        i->Memory_Size = FLASH_SIZE;
        i->Voltage_Min = 3000; i->Voltage_Max = 3700;   /* mV */
        i->Current_Consumption = 4500;                  /* uA */
        i->Operating_Temperature_Min = 0; i->Operating_Temperature_Max = 150;
        r = i;
    }
    LEAVE();
    return r;
}

const operation_info *g_MQG_Read_Operation_Info(uint32_t passcode)
{
    const operation_info *r = NULL;
    enter();
    if (ready(1)) {
        if (passcode != PASS_CODE) set_err(E_KEY, "Wrong pass code");
        else {
            tl_op = D.op;
            tl_op.Battery_Voltage = battery_mv();
            r = &tl_op;
        }
    }
    LEAVE();
    return r;
}

const sensor_info *g_MQG_Read_Sensor(void)
{
    const sensor_info *r = NULL;
    enter();
    if (ready(1)) {
        sensor_info *s = &tl_sensor;
        memset(s, 0, sizeof *s);
        s->File_Type = 1; s->Version = 2; s->SerNo = 20230417;
        strcpy(s->PortNo, "CH1");
        s->CalDate = 1672531200u;                        /* 2023-01-01, unix time */
        s->PMin = 0; s->PMax = 10;                       /* kpsi */
        s->TMin = -20; s->TMax = 125;                    /* degC */
        s->CalP = CAL_P; s->CalT = CAL_T;
        memcpy(s->End_Of_File, "EOF", 3);
        uint8_t sum = 0;
        for (size_t k = 0; k < sizeof *s - 1; k++) sum += ((uint8_t *)s)[k];
        s->Checksum = (uint8_t)(0x100 - sum);            /* the 256 bytes sum to 0 */
        r = s;
    }
    LEAVE();
    return r;
}

void g_MQG_Erase(void)
{
    int64_t now = enter();
    if (ready(1)) {
        if (D.state != ST_IDLE) set_err(E_STATE, "Erase refused: device is not IDLE");
        else {
            D.flash_end = 0; D.rd_pos = D.rd_end = 0;
            memset(&D.op.Last_Job, 0, sizeof D.op.Last_Job);
            D.op.Stop_Address = 0; D.stop_time = 0; D.n_samples = 0;
            D.op.Write_Cycle_Counter++;
            D.state = ST_ERASE; D.t_until = now + ERASE_NS;
        }
    }
    LEAVE();
}

void g_MQG_Scan(void)
{
    int64_t now = enter();
    if (ready(1)) {
        if (D.state != ST_IDLE) set_err(E_STATE, "Scan refused: device is not IDLE");
        else { D.bad_clusters = 0; D.state = ST_SCAN; D.t_until = now + SCAN_NS; }
    }
    LEAVE();
}

int g_MQG_Start(const job_specs *js)
{
    int ok = 0;
    int64_t now = enter();
    if (ready(1)) {
        uint32_t room = (FLASH_SIZE - D.flash_end) / REC_SIZE;
        if (!js) set_err(E_ARG, "No job specs");
        else if (D.state != ST_IDLE) set_err(E_STATE, "Start refused: device is not IDLE");
        else if (js->Period == 0 || js->Gate_Time >= js->Period || js->Count == 0)
            set_err(E_ARG, "Invalid job specs (need Period > Gate_Time, Count > 0)");
        else if (room == 0) set_err(E_STATE, "Flash memory is full (erase it first)");
        else {
            D.op.Last_Job = *js;
            D.op.Last_Job.Memory_Start = D.flash_end;   /* the device appends at its flash end */
            D.op.Operation_Counter++;
            D.op.Stop_Address = 0;
            D.n_samples = 0; D.last_p = raw_p(0); D.last_t = raw_t(0); D.stop_time = 0; /* the sensor reads before the first sample */
            D.eff_count = js->Count < room ? js->Count : room;
            D.end_tick = (uint64_t)js->Delay + (uint64_t)D.eff_count * js->Period;
            if (D.end_tick < MIN_RUN_TICKS) D.end_tick = MIN_RUN_TICKS;
            D.state = ST_WSTART;
            D.trig_ns = now + WSTART_NS;
            ok = 1;
        }
    }
    LEAVE();
    return ok;
}

int g_MQG_Stop(uint32_t opkey)
{
    int ok = 0;
    int64_t now = enter();
    if (ready(1)) {
        if (D.state != ST_STARTED && D.state != ST_STOPPED) set_err(E_STATE, "Stop refused: no job is sampling");
        else if (opkey != D.op.Last_Job.Operation_Key) set_err(E_KEY, "Stop refused: wrong operation key");
        else {
            if (D.state == ST_STARTED) D.stop_time = uptime_ticks(now);
            D.state = ST_WSTOP; D.t_until = now + WSTOP_NS;
            ok = 1;
        }
    }
    LEAVE();
    return ok;
}

void g_MQG_Read_Flash(uint32_t addr, int size)
{
    enter();
    if (ready(1)) {
        if (size < 0 || addr > D.flash_end) set_err(E_ARG, "Flash read out of the recorded range");
        else {
            uint64_t end = size == 0 ? D.flash_end : (uint64_t)addr + (uint32_t)size;
            D.rd_pos = addr;
            D.rd_end = end > D.flash_end ? D.flash_end : end;
        }
    }
    LEAVE();
}

int g_MQG_Export(uint8_t *dst)
{
    int n = 0;
    enter();
    if (ready(1)) {
        if (!dst) set_err(E_ARG, "No destination buffer");
        else if (D.rd_pos < D.rd_end) {
            uint64_t left = D.rd_end - D.rd_pos;
            n = (int)(left > EXPORT_CHUNK ? EXPORT_CHUNK : left);
            memcpy(dst, flash + D.rd_pos, (size_t)n);
            D.rd_pos += (uint64_t)n;
        }
    }
    LEAVE();
    return n;
}

/* value = S1 * raw + S2 + Offset; the channel's raw is chosen by cal->Category
 * (1 = pressure -> xp, 2 = temperature -> xt). The coefficients are not used. */
float g_MQG_Decode(uint32_t xp, uint32_t xt, const calibration_info *cal, const int32_t *coeff)
{
    (void)coeff;
    float v = __builtin_inff();
    pthread_mutex_lock(&mx);
    if (!cal) set_err(E_ARG, "No calibration");
    else if (cal->Category == CAT_PRESSURE) { set_err(E_OK, NULL); v = cal->S1 * (float)xp + cal->S2 + (float)cal->Offset; }
    else if (cal->Category == CAT_TEMPERATURE) { set_err(E_OK, NULL); v = cal->S1 * (float)xt + cal->S2 + (float)cal->Offset; }
    else set_err(E_ARG, "Unknown calibration category");
    LEAVE();
    return v;
}

void g_MQG_Bootloader_Init(void)
{
    enter();
    if (!D.inited || !D.port_open) ready(1);
    else if (D.boot) set_err(E_OK, NULL);                /* already there */
    else if (D.state != ST_IDLE) set_err(E_STATE, "Boot mode refused: device is not IDLE");
    else { set_err(E_OK, NULL); D.boot = 1; D.upg_active = 0; D.upg_addr = 0; D.rd_pos = D.rd_end = 0; }
    LEAVE();
}

void g_MQG_Bootloader_Exit(void)
{
    enter();
    if (!D.inited || !D.port_open) ready(1);
    else {
        set_err(E_OK, NULL);
        if (D.boot) { D.boot = 0; D.upg_active = 0; D.state = ST_IDLE; D.op.Reset_Counter++; }
    }
    LEAVE();
}

const boot_state *g_MQG_Bootloader_Status(void)
{
    const boot_state *r = NULL;
    enter();
    if (ready(0)) {
        const uint32_t app_size = PAGE_SIZE * PAGE_COUNT;
        if (D.upg_active) {
            D.upg_addr += UPG_STEP;
            if (D.upg_addr >= app_size) { D.upg_addr = app_size; D.upg_active = 0; D.version++; }
        }
        boot_state *b = &tl_boot;
        memset(b, 0, sizeof *b);
        strcpy(b->Device_Name, "MQG");
        b->Version = D.version;
        b->Page_Size = PAGE_SIZE; b->Page_Count = PAGE_COUNT;
        b->Application_Size = (uint16_t)app_size;
        b->Current_Address = (uint16_t)D.upg_addr;
        r = b;
    }
    LEAVE();
    return r;
}

void g_MQG_Upgrade(const char *path)
{
    struct stat sb;
    enter();
    if (ready(0)) {
        FILE *f = NULL;
        if (!path || stat(path, &sb) != 0 || !S_ISREG(sb.st_mode) || !(f = fopen(path, "rb"))) {
            char m[sizeof err_str];
            snprintf(m, sizeof m, "Cannot open firmware file '%.100s'", path ? path : "(null)");
            set_err(E_FILE, m);
        } else if (sb.st_size == 0) set_err(E_FILE, "Firmware file is empty");
        else { D.upg_active = 1; D.upg_addr = 0; }
        if (f) fclose(f);
    }
    LEAVE();
}
