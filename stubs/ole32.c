/*
 * Stand-in for the native video-surveillance client control and for COM's CoCreateInstance.
 * There is no COM and no control on Linux: Mono looks up "ole32.dll" as libole32.so, and this
 * library answers it, so that CVClientControlLib runs under Mono. It shows no real video. It
 * keeps the control's state, answers each call from that state and from the environment
 * (CVVIDEO_CAMERAS: the recording server's cameras as "name=status;...", status bit 1 a PTZ
 * camera and bit 2 one with audio; CVVIDEO_SAVE_AS: the path picked in the save dialog), treats
 * every camera as recorded continuously up to now, logs each call to the file that CVVIDEO_LOG
 * names, and writes placeholder files where the control would write images or video.
 *
 * Each interface (ICVVideo, ICVVideo2, ICVVideo3) has its own vtable in the order of its C#
 * declaration: IUnknown, IDispatch, then the members, a property's get before its set. Mono calls
 * them with the C calling convention, returns results through a last pointer argument, passes
 * bool as VARIANT_BOOL and DateTime as an OLE Automation date.
 */
#include <math.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef int32_t HRESULT;
typedef uint16_t OLECHAR;
typedef OLECHAR *BSTR;
typedef int16_t VBOOL;  /* VARIANT_BOOL: -1 true, 0 false */
typedef double DATE;    /* OLE Automation date: days since 1899-12-30 */
typedef struct { uint32_t d1; uint16_t d2, d3; uint8_t d4[8]; } GUID;
typedef struct {
    uint16_t vt, reserved[3];
    union {
        int8_t i1; int16_t i2; int32_t i4; int64_t i8;
        uint8_t u1; uint16_t u2; uint32_t u4; uint64_t u8;
        float r4; double r8; BSTR bstr; VBOOL b; void *record[2];
    };
} VARIANT;

typedef struct {
    int32_t lensOrientation, lensProfile, lensType, centerX, centerY, radius;
    VARIANT lensCurveData;
} DewarpOptions;

typedef struct {
    BSTR userFilePath;
    double userFps;
    int32_t userCompressionType, userWidth, userHeight;
    uint64_t userDurationToRecord;
    BSTR userFileName;
    int32_t userOverlayPosition;
} LocalRecordingArgs;

enum { VT_EMPTY = 0, VT_I2 = 2, VT_I4 = 3, VT_R4 = 4, VT_R8 = 5, VT_BSTR = 8, VT_BOOL = 11,
       VT_I1 = 16, VT_UI1, VT_UI2, VT_UI4, VT_I8, VT_UI8, VT_INT, VT_UINT };
enum { CR_S_OK = 0, CR_F_CAMERA = 1003, CR_F_USER = 1005, CR_F_PASSWORD = 1006, CR_F_SERVER = 1007,
       CR_F_ARGUMENT = 1010, CR_F_FILE = 1014, CR_F_NOTCONN = 1015 };

#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)
#define E_NOINTERFACE ((HRESULT)0x80004002)
#define CLASS_E_NOAGGREGATION ((HRESULT)0x80040110)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define TRUTH(x) ((x) ? -1 : 0)
#define MAX_PRESETS 256
#define MAX_CAMERAS 32768  /* every camera number a short can hold */

static const GUID IID_IUnknown = {0, 0, 0, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_IDispatch = {0x00020400, 0, 0, {0xC0, 0, 0, 0, 0, 0, 0, 0x46}};
static const GUID IID_ICVVideo = {0x861CCCB0, 0x0262, 0x47DD, {0xA1, 0x89, 0x5A, 0x2F, 0xAA, 0xD7, 0x15, 0x02}};
static const GUID IID_ICVVideo2 = {0xCE01CBBE, 0x0AC8, 0x4F58, {0xBD, 0xF4, 0x3B, 0x6A, 0xCF, 0xA6, 0xA7, 0xF3}};
static const GUID IID_ICVVideo3 = {0x10A6332A, 0x2BA3, 0x44B8, {0x98, 0x2C, 0x9F, 0x34, 0x89, 0x16, 0x3C, 0xC6}};
static const GUID CLSID_CVVideo = {0x9C006148, 0xD468, 0x44A0, {0x8F, 0x0C, 0x66, 0x9E, 0xAA, 0x21, 0xC0, 0xF1}};

typedef struct Control Control;
typedef struct { void **vtbl; Control *c; } Face;  /* one interface pointer of the control */

struct Control {
    Face v1, v2, v3;  /* ICVVideo, ICVVideo2, ICVVideo3 (also IUnknown and IDispatch) */
    unsigned refs;
    char *server, *username, *password;
    int16_t camera, quality, keyframeRate;
    int connected, result, playing, recording, quickTrackReady;
    double fps, dewarp[3];
    VBOOL showStatus, ptzRepeat;
    int32_t xres, yres, bps, view, dewarpView;
    char **presets[MAX_CAMERAS];  /* each camera's presets, made when it first needs them */
    DATE start, end, pos;  /* the playback span and position */
};

/* ---- strings, dates and the call log ---- */

static char *utf8(const OLECHAR *w)  /* a malloc'd UTF-8 copy; NULL reads as empty */
{
    size_t n = 0, o = 0;
    while (w && w[n])
        n++;
    char *s = malloc(n * 3 + 1);
    for (size_t i = 0; i < n; i++) {
        uint32_t u = w[i];
        if (u >= 0xD800 && u < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
            u = 0x10000 + ((u - 0xD800) << 10) + (w[++i] - 0xDC00);
        if (u < 0x80) {
            s[o++] = u;
        } else {
            int more = u < 0x800 ? 1 : u < 0x10000 ? 2 : 3;
            s[o++] = ((0xFF00 >> (more + 1)) & 0xFF) | (u >> (6 * more));
            while (more--)
                s[o++] = 0x80 | ((u >> (6 * more)) & 0x3F);
        }
    }
    s[o] = 0;
    return s;
}

static BSTR bstr(const char *s)  /* a new BSTR as Mono frees it: malloc'd, byte length first */
{
    size_t n = s ? strlen(s) : 0, o = 0;
    uint32_t *block = malloc(4 + (n + 1) * 2);
    BSTR w = (BSTR)(block + 1);
    for (size_t i = 0; i < n;) {
        uint32_t u = (uint8_t)s[i++];
        int more = u >= 0xF0 ? 3 : u >= 0xE0 ? 2 : u >= 0xC0 ? 1 : 0;
        u &= more ? 0x3F >> more : 0x7F;
        while (more-- && i < n)
            u = u << 6 | (s[i++] & 0x3F);
        if (u >= 0x10000) {
            w[o++] = 0xD800 + ((u - 0x10000) >> 10);
            w[o++] = 0xDC00 + (u & 0x3FF);
        } else {
            w[o++] = u;
        }
    }
    w[o] = 0;
    block[0] = o * 2;
    return w;
}

static int blank(const OLECHAR *w) { return !w || !*w; }

static char *scratch(void)  /* a few rotating buffers for formatting one log line */
{
    static char buffers[8][4096];
    static int next;
    return buffers[next++ & 7];
}

static const char *quoted(const OLECHAR *w)
{
    char *s = utf8(w), *out = scratch();
    snprintf(out, 4096, "\"%s\"", s);
    free(s);
    return out;
}

static const char *boolean(VBOOL b) { return b ? "true" : "false"; }

static const char *date(DATE d)
{
    time_t t = (time_t)floor(round((d - 25569.0) * 86400000.0) / 1000.0);
    struct tm tm;
    char *out = scratch();
    gmtime_r(&t, &tm);
    strftime(out, 4096, "%Y-%m-%d %H:%M:%S", &tm);
    return out;
}

static DATE now(int utc)  /* the machine's local (or UTC) time */
{
    struct timespec ts;
    struct tm tm;
    clock_gettime(CLOCK_REALTIME, &ts);
    localtime_r(&ts.tv_sec, &tm);
    return (ts.tv_sec + (utc ? 0 : tm.tm_gmtoff) + ts.tv_nsec / 1e9) / 86400.0 + 25569.0;
}

static int number(const VARIANT *v, double *d)  /* a numeric VARIANT's value: 0 when not numeric */
{
    switch (v->vt) {
    case VT_I1: *d = v->i1; break;
    case VT_I2: *d = v->i2; break;
    case VT_I4: case VT_INT: *d = v->i4; break;
    case VT_I8: *d = v->i8; break;
    case VT_UI1: *d = v->u1; break;
    case VT_UI2: *d = v->u2; break;
    case VT_UI4: case VT_UINT: *d = v->u4; break;
    case VT_UI8: *d = v->u8; break;
    case VT_R4: *d = v->r4; break;
    case VT_R8: *d = v->r8; break;
    default: return 0;
    }
    return 1;
}

static const char *variant(const VARIANT *v)
{
    char *out = scratch();
    double d;
    if (number(v, &d))
        snprintf(out, 4096, "%.15g", d);
    else if (v->vt == VT_BSTR)
        return quoted(v->bstr);
    else if (v->vt == VT_BOOL)
        return boolean(v->b);
    else if (v->vt == VT_EMPTY)
        return "empty";
    else
        snprintf(out, 4096, "VT %d", v->vt);
    return out;
}

static void empty(VARIANT *v) { memset(v, 0, sizeof *v); }

static void real(VARIANT *v, double d)
{
    empty(v);
    v->vt = VT_R8;
    v->r8 = d;
}

static void logcall(const char *format, ...)  /* one line a call to the file CVVIDEO_LOG names */
{
    const char *path = getenv("CVVIDEO_LOG");
    FILE *f;
    va_list args;
    if (!path || !*path || !(f = fopen(path, "a")))
        return;
    va_start(args, format);
    vfprintf(f, format, args);
    va_end(args);
    fputc('\n', f);
    fclose(f);
}

static int placeholder(const char *path, const char *format, ...)  /* a one-line file: 1 if written */
{
    FILE *f = fopen(path, "w");
    va_list args;
    if (!f)
        return 0;
    va_start(args, format);
    vfprintf(f, format, args);
    va_end(args);
    return fclose(f) == 0;
}

static void answer(const char *why, BSTR *error, VBOOL *ok)  /* why: the failure, NULL on success */
{
    *error = why ? bstr(why) : NULL;
    *ok = TRUTH(!why);
}

/* ---- the recording server ---- */

/* The cameras of CVVIDEO_CAMERAS ("name=status;name=status;..."): returns how many there are and
   gives camera i's name and status where it exists. */
static int cameras(int i, char name[256], uint32_t *status)
{
    const char *p = getenv("CVVIDEO_CAMERAS");
    int n = 0;
    while (p && *p) {
        size_t len = strcspn(p, ";"), k = len;
        if (len && n++ == i) {
            while (k > 0 && p[k - 1] != '=')
                k--;
            if (name)
                snprintf(name, 256, "%.*s", (int)(k ? k - 1 : len), p);
            *status = k ? strtoul(p + k, NULL, 10) : 0;
        }
        p += len + (p[len] == ';');
    }
    return n;
}

/* The connected camera's status, and its name where name is given: 0 and "" when not connected. */
static uint32_t status(Control *c, char name[256])
{
    uint32_t st = 0;
    if (name)
        *name = 0;
    if (c->connected)
        cameras(c->camera, name, &st);
    return st;
}

static int recorded(DATE start, DATE end, DATE *from, DATE *to)  /* the recorded part of a span */
{
    DATE upto = now(0);
    *from = start;
    *to = end < upto ? end : upto;
    return start < *to;
}

/* ---- IUnknown and IDispatch ---- */

static HRESULT QueryInterface(Face *s, const GUID *iid, void **out)
{
    Face *f = NULL;
    if (!memcmp(iid, &IID_ICVVideo, sizeof *iid))
        f = &s->c->v1;
    else if (!memcmp(iid, &IID_ICVVideo2, sizeof *iid))
        f = &s->c->v2;
    else if (!memcmp(iid, &IID_ICVVideo3, sizeof *iid) || !memcmp(iid, &IID_IUnknown, sizeof *iid)
             || !memcmp(iid, &IID_IDispatch, sizeof *iid))
        f = &s->c->v3;
    *out = f;
    if (!f)
        return E_NOINTERFACE;
    s->c->refs++;
    return S_OK;
}

static uint32_t AddRef(Face *s) { return ++s->c->refs; }

static uint32_t Release(Face *s)
{
    Control *c = s->c;
    uint32_t left = --c->refs;
    if (!left) {
        free(c->server);
        free(c->username);
        free(c->password);
        for (int k = 0; k < MAX_CAMERAS; k++) {
            for (int i = 0; c->presets[k] && i < MAX_PRESETS; i++)
                free(c->presets[k][i]);
            free(c->presets[k]);
        }
        free(c);
    }
    return left;
}

static HRESULT NotImplemented(void) { return E_NOTIMPL; }

/* ---- connect ---- */

#define STRING_PROPERTY(name, field) \
    static HRESULT get_##name(Face *s, BSTR *out) { logcall("get_" #name "()"); *out = bstr(s->c->field); return S_OK; } \
    static HRESULT set_##name(Face *s, BSTR v) { logcall("set_" #name "(%s)", quoted(v)); free(s->c->field); s->c->field = utf8(v); return S_OK; }
#define PROPERTY(name, type, field, format, show) \
    static HRESULT get_##name(Face *s, type *out) { logcall("get_" #name "()"); *out = s->c->field; return S_OK; } \
    static HRESULT set_##name(Face *s, type v) { logcall("set_" #name "(" format ")", show(v)); s->c->field = v; return S_OK; }

STRING_PROPERTY(Server, server)
STRING_PROPERTY(Username, username)
STRING_PROPERTY(Password, password)
PROPERTY(Camera, int16_t, camera, "%d", )

static int connect(Control *c)  /* a new connection, which starts with no playback span */
{
    c->playing = 0;
    if (!c->server || !*c->server)
        c->result = CR_F_SERVER;
    else if (!c->username || !*c->username)
        c->result = CR_F_USER;
    else if (!c->password || !*c->password)
        c->result = CR_F_PASSWORD;
    else if (c->camera < 0 || c->camera >= cameras(-1, NULL, NULL))
        c->result = CR_F_CAMERA;
    else
        c->result = CR_S_OK;
    return c->connected = c->result == CR_S_OK;
}

static HRESULT Connect(Face *s) { logcall("Connect()"); connect(s->c); return S_OK; }
static HRESULT ConnectSync(Face *s, VBOOL *ok) { logcall("ConnectSync()"); *ok = TRUTH(connect(s->c)); return S_OK; }
static HRESULT ConnectSyncResult(Face *s, int32_t *out) { logcall("ConnectSyncResult()"); *out = s->c->result; return S_OK; }
static HRESULT Disconnect(Face *s) { logcall("Disconnect()"); s->c->connected = 0; return S_OK; }
static HRESULT EnableTls(Face *s, VBOOL on) { logcall("EnableTls(%s)", boolean(on)); return S_OK; }

/* ---- stream settings ---- */

PROPERTY(FPS, double, fps, "%g", )
PROPERTY(Quality, int16_t, quality, "%d", )
PROPERTY(KeyframeRate, int16_t, keyframeRate, "%d", )
PROPERTY(ShowStatus, VBOOL, showStatus, "%s", boolean)
PROPERTY(XResolution, int32_t, xres, "%d", )
PROPERTY(YResolution, int32_t, yres, "%d", )
PROPERTY(BPS, int32_t, bps, "%d", )

static HRESULT ProcessIFrameOnly(Face *s, VBOOL on) { logcall("ProcessIFrameOnly(%s)", boolean(on)); return S_OK; }
static HRESULT SetTranscoders(Face *s, int32_t h264, int32_t mpeg4) { logcall("SetTranscoders(%d, %d)", h264, mpeg4); return S_OK; }
static HRESULT SetVideoRenderer(Face *s, int32_t option) { logcall("SetVideoRenderer(%d)", option); return S_OK; }
static HRESULT SetVideoCategories(Face *s, int32_t categories) { logcall("SetVideoCategories(%d)", categories); return S_OK; }
static HRESULT SetViewOption(Face *s, int32_t option) { logcall("SetViewOption(%d)", option); s->c->view = option; return S_OK; }
static HRESULT GetViewOption(Face *s, int32_t *out) { logcall("GetViewOption()"); *out = s->c->view; return S_OK; }

/* ---- the server's cameras ---- */

static HRESULT GetNumberOfCameras(Face *s, int16_t *out) { logcall("GetNumberOfCameras()"); *out = cameras(-1, NULL, NULL); return S_OK; }
static HRESULT SelectMonitor(Face *s, int16_t monitor) { logcall("SelectMonitor(%d)", monitor); return S_OK; }

static HRESULT GetCameraInfo(Face *s, int16_t i, BSTR *name, uint32_t *st)
{
    char text[256] = "";
    logcall("GetCameraInfo(%d)", i);
    *st = 0;
    cameras(i, text, st);
    *name = bstr(text);
    return S_OK;
}

/* ---- move the camera ---- */

PROPERTY(PTZRepeat, VBOOL, ptzRepeat, "%s", boolean)

static HRESULT get_IsPTZ(Face *s, VBOOL *out) { logcall("get_IsPTZ()"); *out = TRUTH(status(s->c, NULL) & 1); return S_OK; }
static HRESULT PTZ(Face *s, int16_t pan, int16_t tilt, int16_t zoom) { logcall("PTZ(%d, %d, %d)", pan, tilt, zoom); return S_OK; }
static HRESULT Iris(Face *s, int16_t speed) { logcall("Iris(%d)", speed); return S_OK; }
static HRESULT Focus(Face *s, int16_t speed) { logcall("Focus(%d)", speed); return S_OK; }
static HRESULT AutoFocus(Face *s) { logcall("AutoFocus()"); return S_OK; }
static HRESULT AutoIris(Face *s) { logcall("AutoIris()"); return S_OK; }
static HRESULT SetMousePtrPtz(Face *s, VBOOL control) { logcall("SetMousePtrPtz(%s)", boolean(control)); return S_OK; }

/* ---- presets ---- */

static char **presets(Control *c)  /* the connected camera's presets: NULL when not connected */
{
    if (!c->connected || c->camera < 0)
        return NULL;
    if (!c->presets[c->camera])
        c->presets[c->camera] = calloc(MAX_PRESETS, sizeof (char *));
    return c->presets[c->camera];
}

static void name_preset(Control *c, int i, const char *name, int rename)
{
    char **p = presets(c);
    if (p && i >= 0 && i < MAX_PRESETS && (rename || !p[i])) {
        free(p[i]);
        p[i] = strdup(name);
    }
}

static HRESULT SetPreset(Face *s, int16_t i)
{
    char name[32];
    logcall("SetPreset(%d)", i);
    snprintf(name, sizeof name, "Preset %d", i);
    name_preset(s->c, i, name, 0);
    return S_OK;
}

static HRESULT SetPresetName(Face *s, int32_t i, BSTR name)
{
    char *text = utf8(name);
    logcall("SetPresetName(%d, %s)", i, quoted(name));
    name_preset(s->c, i, text, 1);
    free(text);
    return S_OK;
}

static HRESULT GotoPreset(Face *s, int16_t i) { logcall("GotoPreset(%d)", i); return S_OK; }
static HRESULT GotoHomePreset(Face *s, int16_t i) { logcall("GotoHomePreset(%d)", i); return S_OK; }

static const char *not_ptz(Control *c)  /* why a preset call fails, NULL when it may go on */
{
    return !c->connected ? "not connected" : status(c, NULL) & 1 ? NULL : "not a PTZ camera";
}

static HRESULT GetPresetNames(Face *s, VARIANT *names, BSTR *error, VBOOL *ok)
{
    size_t size = 1;
    char *list, **p;
    logcall("GetPresetNames()");
    empty(names);
    answer(not_ptz(s->c), error, ok);
    if (!*ok)
        return S_OK;
    p = presets(s->c);
    for (int i = 0; i < MAX_PRESETS; i++)
        size += p[i] ? strlen(p[i]) + 1 : 0;
    list = calloc(size, 1);
    for (int i = 0, n = 0; i < MAX_PRESETS; i++)
        if (p[i]) {
            if (n++)
                strcat(list, "\n");
            strcat(list, p[i]);
        }
    names->vt = VT_BSTR;
    names->bstr = bstr(list);
    free(list);
    return S_OK;
}

static HRESULT EnablePresetTour(Face *s, VBOOL on, BSTR *error, VBOOL *ok)
{
    logcall("EnablePresetTour(%s)", boolean(on));
    answer(not_ptz(s->c), error, ok);
    return S_OK;
}

/* ---- playback ---- */

static int playback(Control *c, DATE start, DATE end)
{
    DATE from, to;
    if (!c->connected || !recorded(start, end, &from, &to))
        return 0;
    c->playing = 1;
    c->start = c->pos = from;
    c->end = to;
    return 1;
}

static void seek(Control *c, DATE to)  /* kept inside the span */
{
    if (c->connected && c->playing)
        c->pos = to < c->start ? c->start : to > c->end ? c->end : to;
}

static DATE frame(Control *c) { return (c->fps > 0 ? 1 / c->fps : 1) / 86400; }

static HRESULT Playback(Face *s, DATE start, DATE end, VBOOL *ok)
{
    logcall("Playback(%s, %s)", date(start), date(end));
    *ok = TRUTH(playback(s->c, start, end));
    return S_OK;
}

static HRESULT ForceToSeekTime(Face *s, DATE start, DATE end, DATE to, VBOOL *ok)
{
    Control *c = s->c;
    logcall("ForceToSeekTime(%s, %s, %s)", date(start), date(end), date(to));
    *ok = TRUTH(playback(c, start, end) && to >= c->start && to <= c->end);
    if (*ok)
        seek(c, to);
    return S_OK;
}

static HRESULT Start(Face *s) { logcall("Start()"); return S_OK; }
static HRESULT Stop(Face *s) { logcall("Stop()"); return S_OK; }
static HRESULT PlaybackRate(Face *s, double rate) { logcall("PlaybackRate(%g)", rate); return S_OK; }
static HRESULT Seek(Face *s, DATE to) { logcall("Seek(%s)", date(to)); seek(s->c, to); return S_OK; }
static HRESULT StepForward(Face *s) { logcall("StepForward()"); seek(s->c, s->c->pos + frame(s->c)); return S_OK; }
static HRESULT StepBack(Face *s) { logcall("StepBack()"); seek(s->c, s->c->pos - frame(s->c)); return S_OK; }
static HRESULT Position(Face *s, DATE *out) { logcall("Position()"); *out = s->c->pos; return S_OK; }
static HRESULT StartPosition(Face *s, DATE *out) { logcall("StartPosition()"); *out = s->c->start; return S_OK; }
static HRESULT EndPosition(Face *s, DATE *out) { logcall("EndPosition()"); *out = s->c->end; return S_OK; }

/* ---- search recordings ---- */

static HRESULT SearchVideo(Face *s, DATE start, DATE end, VARIANT *clipStart, VARIANT *clipEnd, VBOOL *ok)
{
    DATE from, to;
    logcall("SearchVideo(%s, %s)", date(start), date(end));
    empty(clipStart);
    empty(clipEnd);
    *ok = TRUTH(s->c->connected && recorded(start, end, &from, &to));
    if (*ok) {
        real(clipStart, from);
        real(clipEnd, to);
    }
    return S_OK;
}

/* ---- thumbnails ---- */

static HRESULT StartThumbnailSearch(Face *s, DATE start, DATE end, int32_t width, int32_t height, int32_t quality,
                                    BSTR zone, uint32_t interval, int32_t *count, BSTR *error, VBOOL *ok)
{
    DATE from, to;
    const char *why = NULL;
    logcall("StartThumbnailSearch(%s, %s, %d, %d, %d, %s, %u)", date(start), date(end), width, height, quality,
            quoted(zone), interval);
    *count = 0;
    if (!s->c->connected)
        why = "not connected";
    else if (!interval)
        why = "Interval is 0";
    else if (width <= 0 || height <= 0)
        why = "Width and Height must be positive";
    else if (!recorded(start, end, &from, &to))
        why = "nothing is recorded in the span";
    else
        *count = llround((to - from) * 86400000.0) / (interval * 1000LL);
    answer(why, error, ok);
    return S_OK;
}

static HRESULT EndThumbnailSearch(Face *s) { logcall("EndThumbnailSearch()"); return S_OK; }

/* ---- snapshots ---- */

static void put(uint8_t *p, uint32_t v, int bytes)
{
    while (bytes--) {
        *p++ = v & 0xFF;
        v >>= 8;
    }
}

static int32_t snapshot(Control *c, BSTR file, int32_t width, int32_t height)  /* a blank 24-bit BMP */
{
    uint8_t head[54] = {'B', 'M'}, *row;
    uint32_t stride = ((uint32_t)width * 3 + 3) & ~3u;
    char *path;
    FILE *f;
    if (!c->connected)
        return CR_F_NOTCONN;
    if (width <= 0 || height <= 0)
        return CR_F_ARGUMENT;
    path = utf8(file);
    f = fopen(path, "wb");
    free(path);
    if (!f)
        return CR_F_FILE;
    put(head + 2, 54 + stride * height, 4);
    put(head + 10, 54, 4);
    put(head + 14, 40, 4);
    put(head + 18, width, 4);
    put(head + 22, height, 4);
    put(head + 26, 1, 2);
    put(head + 28, 24, 2);
    put(head + 34, stride * height, 4);
    fwrite(head, 1, sizeof head, f);
    row = calloc(stride, 1);
    for (int32_t y = 0; y < height; y++)
        fwrite(row, 1, stride, f);
    free(row);
    return fclose(f) ? CR_F_FILE : CR_S_OK;
}

static HRESULT SaveSnapshot(Face *s, BSTR file, int32_t *out)
{
    logcall("SaveSnapshot(%s)", quoted(file));
    *out = snapshot(s->c, file, s->c->xres, s->c->yres);
    return S_OK;
}

static HRESULT SaveSnapshotScaled(Face *s, BSTR file, int16_t width, int16_t height, int32_t *out)
{
    logcall("SaveSnapshotScaled(%s, %d, %d)", quoted(file), width, height);
    *out = snapshot(s->c, file, width, height);
    return S_OK;
}

static HRESULT GetSnapshot(Face *s, BSTR file, VARIANT *buffer, int32_t *out)
{
    logcall("GetSnapshot(%s)", quoted(file));
    empty(buffer);
    *out = snapshot(s->c, file, s->c->xres, s->c->yres);
    return S_OK;
}

static HRESULT GetSnapshotScaled(Face *s, BSTR file, int16_t width, int16_t height, VARIANT *buffer, int32_t *out)
{
    logcall("GetSnapshotScaled(%s, %d, %d)", quoted(file), width, height);
    empty(buffer);
    *out = snapshot(s->c, file, width, height);
    return S_OK;
}

/* ---- audio ---- */

static HRESULT get_HasAudio(Face *s, VBOOL *out) { logcall("get_HasAudio()"); *out = TRUTH(status(s->c, NULL) & 2); return S_OK; }

static HRESULT EnableAudio(Face *s, VBOOL on, VBOOL *ok)
{
    logcall("EnableAudio(%s)", boolean(on));
    *ok = TRUTH(on && status(s->c, NULL) & 2);
    return S_OK;
}

/* ---- export ---- */

static HRESULT GetFilePathName(Face *s, BSTR types, BSTR *out)
{
    logcall("GetFilePathName(%s)", quoted(types));
    *out = bstr(getenv("CVVIDEO_SAVE_AS"));
    return S_OK;
}

static int clip(Control *c, BSTR file)  /* the playback span to a file: 0 with no span or no file */
{
    char name[256], *path;
    int written;
    if (!c->connected || !c->playing)
        return 0;
    status(c, name);
    path = utf8(file);
    written = placeholder(path, "clip of camera %s from %s to %s\n", name, date(c->start), date(c->end));
    free(path);
    return written;
}

static HRESULT ExportClip(Face *s, BSTR file) { logcall("ExportClip(%s)", quoted(file)); clip(s->c, file); return S_OK; }
static HRESULT SilentExport(Face *s, BSTR file, VBOOL *ok) { logcall("SilentExport(%s)", quoted(file)); *ok = TRUTH(clip(s->c, file)); return S_OK; }
static HRESULT ExportWizard(Face *s) { logcall("ExportWizard()"); return S_OK; }
static HRESULT CancelSilentExport(Face *s) { logcall("CancelSilentExport()"); return S_OK; }

/* ---- overlays ---- */

static HRESULT SetCameraOverlay(Face *s, int16_t camera, BSTR text, VBOOL stamp, VBOOL name)
{
    logcall("SetCameraOverlay(%d, %s, %s, %s)", camera, quoted(text), boolean(stamp), boolean(name));
    return S_OK;
}

static HRESULT SetClientCameraOverlay(Face *s, int32_t type, int32_t position, BSTR text, BSTR *error, VBOOL *ok)
{
    logcall("SetClientCameraOverlay(%d, %d, %s)", type, position, quoted(text));
    answer(s->c->connected ? NULL : "not connected", error, ok);
    return S_OK;
}

static HRESULT SetServerCameraOverlay(Face *s, BSTR text, VBOOL stamp, VBOOL name, VBOOL properties, VBOOL *ok)
{
    logcall("SetServerCameraOverlay(%s, %s, %s, %s)", quoted(text), boolean(stamp), boolean(name), boolean(properties));
    *ok = TRUTH(s->c->connected);
    return S_OK;
}

/* ---- server time ---- */

static HRESULT GetServerTime(Face *s, DATE *local, DATE *utc, VBOOL *ok)
{
    logcall("GetServerTime()");
    *ok = TRUTH(s->c->connected);
    *local = *ok ? now(0) : 0;
    *utc = *ok ? now(1) : 0;
    return S_OK;
}

static HRESULT GetServerTimeZone(Face *s, int32_t *offset, BSTR *name, VBOOL *ok)
{
    time_t t = time(NULL);
    struct tm tm;
    logcall("GetServerTimeZone()");
    localtime_r(&t, &tm);
    *ok = TRUTH(s->c->connected);
    *offset = *ok ? tm.tm_gmtoff : 0;
    *name = bstr(*ok ? tm.tm_zone : "");
    return S_OK;
}

static HRESULT SetTimeZone(Face *s, int32_t type) { logcall("SetTimeZone(%d)", type); return S_OK; }
static HRESULT SetTimeZoneName(Face *s, BSTR name) { logcall("SetTimeZoneName(%s)", quoted(name)); return S_OK; }

/* ---- feature check, a licensed-feature query: the stand-in grants none ---- */

static HRESULT CheckFeature(Face *s, BSTR feature, VBOOL *ok) { logcall("CheckFeature(%s)", quoted(feature)); *ok = 0; return S_OK; }

/* ---- fisheye dewarping ---- */

static HRESULT SetDewarpOptions(Face *s, DewarpOptions o)
{
    logcall("SetDewarpOptions(%d, %d, %d, %d, %d, %d, %s)", o.lensOrientation, o.lensProfile, o.lensType, o.centerX,
            o.centerY, o.radius, variant(&o.lensCurveData));
    return S_OK;
}

static HRESULT SetLensDewarpType(Face *s, int32_t type)
{
    logcall("SetLensDewarpType(%d)", type);
    if (s->c->connected)
        s->c->dewarpView = type;
    return S_OK;
}

static HRESULT get_IsDigitalPTZ(Face *s, VBOOL *out)
{
    logcall("get_IsDigitalPTZ()");
    *out = TRUTH(s->c->connected && s->c->dewarpView);
    return S_OK;
}

static HRESULT SetDewarpPTZValues(Face *s, VARIANT pan, VARIANT tilt, VARIANT zoom, BSTR *error, VBOOL *ok)
{
    static const char *names[3] = {"PanValues", "TiltValues", "ZoomValues"};
    const VARIANT *values[3] = {&pan, &tilt, &zoom};
    double kept[3];
    char why[64];
    logcall("SetDewarpPTZValues(%s, %s, %s)", variant(&pan), variant(&tilt), variant(&zoom));
    if (!s->c->connected) {
        answer("not connected", error, ok);
        return S_OK;
    }
    for (int i = 0; i < 3; i++)
        if (!number(values[i], &kept[i])) {
            snprintf(why, sizeof why, "%s is not a number: VARIANT type %d", names[i], values[i]->vt);
            answer(why, error, ok);
            return S_OK;
        }
    memcpy(s->c->dewarp, kept, sizeof kept);
    answer(NULL, error, ok);
    return S_OK;
}

static HRESULT GetDewarpPTZValues(Face *s, VARIANT *pan, VARIANT *tilt, VARIANT *zoom, VBOOL *ok)
{
    Control *c = s->c;
    logcall("GetDewarpPTZValues()");
    empty(pan);
    empty(tilt);
    empty(zoom);
    *ok = TRUTH(c->connected);
    if (*ok) {
        real(pan, c->dewarp[0]);
        real(tilt, c->dewarp[1]);
        real(zoom, c->dewarp[2]);
    }
    return S_OK;
}

/* ---- QuickTrack ---- */

static HRESULT SetQuickTrackOptions(Face *s, BSTR server, int32_t camera, BSTR user, BSTR password, int32_t compression,
                                    int32_t width, int32_t height, int32_t rate, BSTR *error, VBOOL *ok)
{
    const char *why = NULL;
    logcall("SetQuickTrackOptions(%s, %d, %s, %s, %d, %d, %d, %d)", quoted(server), camera, quoted(user),
            quoted(password), compression, width, height, rate);
    if (!s->c->connected)
        why = "not connected";
    else if (blank(server))
        why = "Server is empty";
    else if (width <= 0 || height <= 0 || rate <= 0)
        why = "Width, Height and FrameRate must be positive";
    else
        s->c->quickTrackReady = 1;
    answer(why, error, ok);
    return S_OK;
}

static HRESULT StartQuickTrackRecording(Face *s, BSTR server, int32_t camera, BSTR user, BSTR password, BSTR *error,
                                        VBOOL *ok)
{
    logcall("StartQuickTrackRecording(%s, %d, %s, %s)", quoted(server), camera, quoted(user), quoted(password));
    answer(!s->c->connected ? "not connected" : !s->c->quickTrackReady ? "QuickTrack options are not set"
           : blank(server) ? "RecordingServer is empty" : NULL, error, ok);
    return S_OK;
}

static HRESULT StopQuickTrackRecording(Face *s) { logcall("StopQuickTrackRecording()"); return S_OK; }

/* ---- local recording ---- */

static HRESULT StartLocalRecording(Face *s, LocalRecordingArgs a, BSTR *error, VBOOL *ok)
{
    Control *c = s->c;
    char *dir = utf8(a.userFilePath), *file = utf8(a.userFileName), path[4096], name[256];
    const char *why = NULL;
    logcall("StartLocalRecording(%s, %g, %d, %d, %d, %llu, %s, %d)", quoted(a.userFilePath), a.userFps,
            a.userCompressionType, a.userWidth, a.userHeight, (unsigned long long)a.userDurationToRecord,
            quoted(a.userFileName), a.userOverlayPosition);
    snprintf(path, sizeof path, "%s/%s", dir, file);
    status(c, name);
    if (!c->connected)
        why = "not connected";
    else if (!*dir)
        why = "userFilePath is empty";
    else if (c->recording)
        why = "already recording";
    else if (!placeholder(path, "recording of camera %s: codec %d, %dx%d, %g fps\n", name, a.userCompressionType,
                          a.userWidth, a.userHeight, a.userFps))
        why = "the file cannot be written";
    else
        c->recording = 1;
    free(dir);
    free(file);
    answer(why, error, ok);
    return S_OK;
}

static HRESULT StopLocalRecording(Face *s, BSTR *error, VBOOL *ok)
{
    Control *c = s->c;
    logcall("StopLocalRecording()");
    answer(!c->connected ? "not connected" : c->recording ? NULL : "not recording", error, ok);
    if (*ok)
        c->recording = 0;
    return S_OK;
}

/* ---- analog image settings and system key ---- */

static HRESULT SetGen2AnalogImageSettings(Face *s, VARIANT props, VARIANT values, BSTR *error, VBOOL *ok)
{
    logcall("SetGen2AnalogImageSettings(%s, %s)", variant(&props), variant(&values));
    answer(s->c->connected ? NULL : "not connected", error, ok);
    return S_OK;
}

static HRESULT SetSystemKeyEncrypted(Face *s, VARIANT key) { logcall("SetSystemKeyEncrypted(%s)", variant(&key)); return S_OK; }

/* ---- the three interfaces' vtables, in their C# declaration order ---- */

#define F(name) (void *)name
#define HEAD F(QueryInterface), F(AddRef), F(Release), \
    F(NotImplemented), F(NotImplemented), F(NotImplemented), F(NotImplemented)
#define ICVVIDEO_MEMBERS \
    F(get_Server), F(set_Server), F(get_Username), F(set_Username), F(get_Password), F(set_Password), \
    F(get_Camera), F(set_Camera), F(Connect), F(Disconnect), F(get_FPS), F(set_FPS), F(get_Quality), \
    F(set_Quality), F(get_KeyframeRate), F(set_KeyframeRate), F(get_ShowStatus), F(set_ShowStatus), \
    F(get_IsPTZ), F(PTZ), F(Iris), F(Focus), F(AutoFocus), F(AutoIris), F(SetPreset), F(GotoPreset), \
    F(Playback), F(Start), F(Stop), F(Position), F(Seek), F(PlaybackRate), F(StepBack), F(StepForward), \
    F(get_PTZRepeat), F(set_PTZRepeat), F(SaveSnapshot), F(SaveSnapshotScaled), F(GetNumberOfCameras), \
    F(GetCameraInfo), F(SelectMonitor), F(get_HasAudio), F(EnableAudio), F(GetFilePathName), \
    F(ExportClip), F(StartPosition), F(EndPosition), F(ExportWizard), F(SetCameraOverlay), \
    F(ConnectSync), F(SetViewOption), F(GetViewOption), F(ConnectSyncResult)

static void *ICVVideo[] = {HEAD, ICVVIDEO_MEMBERS};

static void *ICVVideo2[] = {
    HEAD, ICVVIDEO_MEMBERS,
    F(GetSnapshot), F(GetSnapshotScaled), F(get_XResolution), F(set_XResolution), F(get_YResolution),
    F(set_YResolution), F(get_BPS), F(set_BPS), F(GetServerTime), F(GetServerTimeZone), F(SearchVideo),
    F(SetTimeZone), F(CheckFeature), F(get_IsDigitalPTZ), F(SilentExport), F(CancelSilentExport)};

static void *ICVVideo3[] = {
    HEAD,
    F(Connect), F(Disconnect), F(PTZ), F(Iris), F(Focus), F(AutoFocus), F(AutoIris), F(SetPreset),
    F(GotoPreset), F(Playback), F(Start), F(Stop), F(Position), F(Seek), F(PlaybackRate), F(StepBack),
    F(StepForward), F(SaveSnapshot), F(SaveSnapshotScaled), F(GetNumberOfCameras), F(GetCameraInfo),
    F(SelectMonitor), F(EnableAudio), F(GetFilePathName), F(ExportClip), F(StartPosition), F(EndPosition),
    F(ExportWizard), F(SetCameraOverlay), F(ConnectSync), F(SetViewOption), F(GetViewOption),
    F(ConnectSyncResult), F(GetSnapshot), F(GetSnapshotScaled), F(GetServerTime), F(GetServerTimeZone),
    F(SearchVideo), F(SetTimeZone), F(CheckFeature), F(SilentExport), F(CancelSilentExport),
    F(ProcessIFrameOnly), F(ForceToSeekTime), F(SetTimeZoneName), F(StartThumbnailSearch),
    F(EndThumbnailSearch), F(SetDewarpOptions), F(SetLensDewarpType), F(GetPresetNames), F(SetPresetName),
    F(GetDewarpPTZValues), F(SetDewarpPTZValues), F(SetQuickTrackOptions), F(StartQuickTrackRecording),
    F(StopQuickTrackRecording), F(SetClientCameraOverlay), F(SetServerCameraOverlay), F(GotoHomePreset),
    F(SetTranscoders), F(SetGen2AnalogImageSettings), F(SetVideoRenderer), F(SetVideoCategories),
    F(EnablePresetTour), F(SetSystemKeyEncrypted), F(SetMousePtrPtz), F(EnableTls), F(StartLocalRecording),
    F(StopLocalRecording)};

/* ---- COM's entry point: a new control for the control's class, the usual failures otherwise ---- */

HRESULT CoCreateInstance(const GUID *clsid, void *outer, uint32_t context, const GUID *iid, void **out)
{
    Control *c;
    HRESULT hr;
    *out = NULL;
    if (memcmp(clsid, &CLSID_CVVideo, sizeof *clsid))
        return REGDB_E_CLASSNOTREG;
    if (outer)
        return CLASS_E_NOAGGREGATION;
    c = calloc(1, sizeof *c);
    c->v1 = (Face){ICVVideo, c};
    c->v2 = (Face){ICVVideo2, c};
    c->v3 = (Face){ICVVideo3, c};
    c->xres = 640;
    c->yres = 480;
    c->result = CR_F_NOTCONN;
    hr = QueryInterface(&c->v3, iid, out);
    if (hr)
        free(c);
    return hr;
}
