/*
 * Stand-in for Windows Installer (msi.dll), which the updater (006, MSInstaller.cs) P/Invokes.
 * Built as libmsi.so next to the updater; Mono loads it for DllImport("msi.dll").
 *
 * It has the functions MSInstaller.cs imports, with the same (ANSI) signatures, and does this:
 * - keeps a property table per package (by its full path): written by an INSERT INTO Property
 *   view on a database opened with MsiOpenDatabase (kept on MsiDatabaseCommit), by MsiSetProperty
 *   on a handle from MsiOpenPackage, or by PROPERTY=value pairs on MsiInstallProduct's command line;
 * - MsiInstallProduct "installs" the package by copying the package file into the folder named by
 *   its INSTALLLOCATION property, and reports every step through the handler set by MsiSetExternalUI
 *   with the messages Windows Installer sends (InstallValidate info lines, progress records,
 *   "File: .., Directory: .., Size: .." action data, terminate);
 * - it keeps no list of installed products, so MsiConfigureProduct answers ERROR_UNKNOWN_PRODUCT.
 */
#define _GNU_SOURCE
#include <errno.h>
#include <limits.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/stat.h>
#include <sys/statvfs.h>
#include <time.h>
#include <unistd.h>

#define ERROR_SUCCESS 0
#define ERROR_OPEN_FAILED 110
#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259
#define ERROR_INSTALL_USEREXIT 1602
#define ERROR_INSTALL_FAILURE 1603
#define ERROR_UNKNOWN_PRODUCT 1605
#define ERROR_BAD_QUERY_SYNTAX 1615
#define ERROR_INSTALL_PACKAGE_OPEN_FAILED 1619

#define MSG_FATALEXIT 0x00000000u
#define MSG_ERROR 0x01000000u
#define MSG_INFO 0x04000000u
#define MSG_OUTOFDISKSPACE 0x07000000u
#define MSG_ACTIONSTART 0x08000000u
#define MSG_ACTIONDATA 0x09000000u
#define MSG_PROGRESS 0x0A000000u
#define MSG_INITIALIZE 0x0C000000u
#define MSG_TERMINATE 0x0D000000u
#define IDCANCEL 2

#define MSIDBOPEN_TRANSACT 1
#define COPY_CHUNK 65536

typedef intptr_t (*INSTALLUI_HANDLER)(void *context, unsigned int messageType, const char *message);

/* ---------- property tables, one per package ---------- */
typedef struct Prop { char *name, *value; struct Prop *next; } Prop;
typedef struct Package { char *path; Prop *props; struct Package *next; } Package;
static Package *gPackages;

static char *dupstr(const char *s) { return strdup(s ? s : ""); }

static void props_set(Prop **list, const char *name, const char *value)
{
    for (Prop *p = *list; p; p = p->next)
        if (strcmp(p->name, name) == 0) { free(p->value); p->value = dupstr(value); return; }
    Prop *p = calloc(1, sizeof *p);
    p->name = dupstr(name); p->value = dupstr(value); p->next = *list; *list = p;
}

static const char *props_get(Prop *list, const char *name)
{
    for (; list; list = list->next)
        if (strcmp(list->name, name) == 0) return list->value;
    return NULL;
}

static void props_free(Prop *list)
{
    while (list) { Prop *n = list->next; free(list->name); free(list->value); free(list); list = n; }
}

static Package *package_of(const char *path)
{
    char full[PATH_MAX];
    if (!realpath(path, full)) return NULL;
    for (Package *k = gPackages; k; k = k->next)
        if (strcmp(k->path, full) == 0) return k;
    Package *k = calloc(1, sizeof *k);
    k->path = dupstr(full); k->next = gPackages; gPackages = k;
    return k;
}

/* ---------- handles ---------- */
enum Kind { H_FREE, H_DATABASE, H_VIEW, H_RECORD, H_SESSION };
typedef struct {
    enum Kind kind;
    Package *package;           /* database, session */
    int transact; Prop *pending; /* database */
    uintptr_t db; int insert; char *columns[2]; char *values[2]; /* view: INSERT INTO Property */
    char *where; int fetched;    /* view: SELECT Value FROM Property [WHERE Property = x] */
    unsigned int count; char **fields; /* record */
} Handle;
#define MAX_HANDLES 256
static Handle gHandles[MAX_HANDLES];

static uintptr_t handle_new(enum Kind kind)
{
    for (uintptr_t i = 1; i < MAX_HANDLES; i++)
        if (gHandles[i].kind == H_FREE) { memset(&gHandles[i], 0, sizeof gHandles[i]); gHandles[i].kind = kind; return i; }
    return 0;
}

static Handle *handle_get(uintptr_t h, enum Kind kind)
{
    return (h > 0 && h < MAX_HANDLES && gHandles[h].kind == kind) ? &gHandles[h] : NULL;
}

static void handle_free(Handle *x)
{
    props_free(x->pending);
    for (int i = 0; i < 2; i++) { free(x->columns[i]); free(x->values[i]); }
    free(x->where);
    for (unsigned int i = 0; x->fields && i <= x->count; i++) free(x->fields[i]);
    free(x->fields);
    memset(x, 0, sizeof *x);
}

/* ---------- external UI ---------- */
static INSTALLUI_HANDLER gHandler;
static int gFilter;
static void *gContext;
static int gUILevel = 5; /* INSTALLUILEVEL_FULL */
static int gCancelled;

/* Sends one message to the external handler when its filter takes this kind; a handler answer of
 * IDCANCEL cancels the install. */
static void notify(unsigned int type, const char *format, ...)
{
    char text[2 * PATH_MAX + 256];
    va_list args;
    if (!gHandler || !(gFilter & (1 << (type >> 24)))) return;
    va_start(args, format);
    vsnprintf(text, sizeof text, format, args);
    va_end(args);
    if (gHandler(gContext, type, text) == IDCANCEL) gCancelled = 1;
}

static const char *now(void)
{
    static char buf[16];
    time_t t = time(NULL);
    strftime(buf, sizeof buf, "%H:%M:%S", localtime(&t));
    return buf;
}

INSTALLUI_HANDLER MsiSetExternalUI(INSTALLUI_HANDLER handler, int messageFilter, void *context)
{
    INSTALLUI_HANDLER previous = gHandler;
    gHandler = handler; gFilter = messageFilter; gContext = context;
    return previous;
}

int MsiSetInternalUI(int uiLevel, int window)
{
    int previous = gUILevel;
    (void)window;
    gUILevel = uiLevel;
    return previous;
}

/* ---------- records ---------- */
uintptr_t MsiCreateRecord(unsigned int paramCount)
{
    uintptr_t h = handle_new(H_RECORD);
    if (h) { gHandles[h].count = paramCount; gHandles[h].fields = calloc(paramCount + 1, sizeof(char *)); }
    return h;
}

unsigned int MsiRecordSetString(uintptr_t record, unsigned int field, const char *value)
{
    Handle *r = handle_get(record, H_RECORD);
    if (!r) return ERROR_INVALID_HANDLE;
    if (field > r->count) return ERROR_INVALID_PARAMETER;
    free(r->fields[field]);
    r->fields[field] = dupstr(value);
    return ERROR_SUCCESS;
}

unsigned int MsiRecordDataSize(uintptr_t record, unsigned int field)
{
    Handle *r = handle_get(record, H_RECORD);
    return (r && field <= r->count && r->fields[field]) ? (unsigned int)strlen(r->fields[field]) : 0;
}

/* Copies a value into a caller's buffer the way Windows Installer does: *size is the buffer size
 * in, the length without the terminating null out. */
static unsigned int copy_out(const char *value, char *buffer, unsigned int *size)
{
    unsigned int length = (unsigned int)strlen(value);
    unsigned int room = *size;
    *size = length;
    if (!buffer) return ERROR_SUCCESS;
    if (room == 0) return ERROR_MORE_DATA;
    snprintf(buffer, room, "%s", value);
    return length < room ? ERROR_SUCCESS : ERROR_MORE_DATA;
}

unsigned int MsiRecordGetString(uintptr_t record, unsigned int field, char *buffer, unsigned int *size)
{
    Handle *r = handle_get(record, H_RECORD);
    if (!r || !size) return ERROR_INVALID_HANDLE;
    return copy_out((field <= r->count && r->fields[field]) ? r->fields[field] : "", buffer, size);
}

/* ---------- databases and views ---------- */
unsigned int MsiOpenDatabase(const char *path, int persist, uintptr_t *database)
{
    Package *k;
    *database = 0;
    if (!path || access(path, R_OK) != 0 || !(k = package_of(path))) return ERROR_OPEN_FAILED;
    if (!(*database = handle_new(H_DATABASE))) return ERROR_OPEN_FAILED;
    gHandles[*database].package = k;
    gHandles[*database].transact = (persist == MSIDBOPEN_TRANSACT);
    return ERROR_SUCCESS;
}

unsigned int MsiDatabaseCommit(uintptr_t database)
{
    Handle *d = handle_get(database, H_DATABASE);
    if (!d) return ERROR_INVALID_HANDLE;
    for (Prop *p = d->pending; p; p = p->next) props_set(&d->package->props, p->name, p->value);
    props_free(d->pending);
    d->pending = NULL;
    return ERROR_SUCCESS;
}

/* Reads the next token of a query: a word, a 'quoted' or `quoted` literal, ? or one character. */
static const char *token(const char *s, char *out, size_t size)
{
    size_t n = 0;
    while (*s == ' ' || *s == '\t' || *s == '\r' || *s == '\n') s++;
    if (*s == '\'' || *s == '`') {
        char quote = *s++;
        out[n++] = quote == '\'' ? '\'' : 'w';
        while (*s && *s != quote) { if (n + 1 < size) out[n++] = *s; s++; }
        if (*s) s++;
    } else if ((*s >= 'A' && *s <= 'Z') || (*s >= 'a' && *s <= 'z') || *s == '_') {
        out[n++] = 'w';
        while ((*s >= 'A' && *s <= 'Z') || (*s >= 'a' && *s <= 'z') || (*s >= '0' && *s <= '9') || *s == '_' || *s == '.') {
            if (n + 1 < size) out[n++] = *s;
            s++;
        }
    } else if (*s) {
        out[n++] = 'c'; out[n++] = *s++;
    }
    out[n] = 0;
    return s;
}

/* Understands the two statements an installer front end uses on the Property table:
 *   INSERT INTO Property (Property, Value) VALUES (x, y)   (columns in any order)
 *   SELECT Value FROM Property [WHERE Property = x]
 * where x and y are 'literals' or ? bound from the record given to MsiViewExecute. */
unsigned int MsiDatabaseOpenView(uintptr_t database, const char *query, uintptr_t *view)
{
    char t[PATH_MAX + 2];
    const char *s = query;
    Handle v;
    *view = 0;
    if (!handle_get(database, H_DATABASE)) return ERROR_INVALID_HANDLE;
    if (!query) return ERROR_BAD_QUERY_SYNTAX;
    memset(&v, 0, sizeof v);
    s = token(s, t, sizeof t);
    if (strcasecmp(t, "wINSERT") == 0) {
        v.insert = 1;
        s = token(s, t, sizeof t); if (strcasecmp(t, "wINTO") != 0) goto bad;
        s = token(s, t, sizeof t); if (strcasecmp(t, "wProperty") != 0) goto bad;
        s = token(s, t, sizeof t); if (strcmp(t, "c(") != 0) goto bad;
        for (int i = 0; i < 2; i++) {
            s = token(s, t, sizeof t); if (t[0] != 'w') goto bad;
            v.columns[i] = dupstr(t + 1);
            s = token(s, t, sizeof t); if (strcmp(t, i ? "c)" : "c,") != 0) goto bad;
        }
        s = token(s, t, sizeof t); if (strcasecmp(t, "wVALUES") != 0) goto bad;
        s = token(s, t, sizeof t); if (strcmp(t, "c(") != 0) goto bad;
        for (int i = 0; i < 2; i++) {
            s = token(s, t, sizeof t);
            if (strcmp(t, "c?") == 0) v.values[i] = NULL;
            else if (t[0] == '\'') v.values[i] = dupstr(t + 1);
            else goto bad;
            s = token(s, t, sizeof t); if (strcmp(t, i ? "c)" : "c,") != 0) goto bad;
        }
        for (int i = 0; i < 2; i++)
            if (strcasecmp(v.columns[i], "Property") != 0 && strcasecmp(v.columns[i], "Value") != 0) goto bad;
    } else if (strcasecmp(t, "wSELECT") == 0) {
        s = token(s, t, sizeof t); if (strcasecmp(t, "wValue") != 0) goto bad;
        s = token(s, t, sizeof t); if (strcasecmp(t, "wFROM") != 0) goto bad;
        s = token(s, t, sizeof t); if (strcasecmp(t, "wProperty") != 0) goto bad;
        s = token(s, t, sizeof t);
        if (t[0]) {
            if (strcasecmp(t, "wWHERE") != 0) goto bad;
            s = token(s, t, sizeof t); if (strcasecmp(t, "wProperty") != 0) goto bad;
            s = token(s, t, sizeof t); if (strcmp(t, "c=") != 0) goto bad;
            s = token(s, t, sizeof t);
            if (t[0] == '\'') v.where = dupstr(t + 1);
            else if (strcmp(t, "c?") != 0) goto bad;
            else v.where = NULL, v.fetched = -1; /* bound at execute */
        }
    } else goto bad;
    s = token(s, t, sizeof t);
    if (t[0]) goto bad;
    if (!(*view = handle_new(H_VIEW))) goto bad;
    v.kind = H_VIEW; v.db = database;
    gHandles[*view] = v;
    return ERROR_SUCCESS;
bad:
    handle_free(&v);
    return ERROR_BAD_QUERY_SYNTAX;
}

unsigned int MsiViewExecute(uintptr_t view, uintptr_t record)
{
    Handle *v = handle_get(view, H_VIEW), *r = record ? handle_get(record, H_RECORD) : NULL;
    Handle *d;
    unsigned int next = 1;
    if (!v || !(d = handle_get(v->db, H_DATABASE))) return ERROR_INVALID_HANDLE;
    if (v->insert) {
        const char *value[2];
        const char *name = NULL, *data = NULL;
        for (int i = 0; i < 2; i++) {
            value[i] = v->values[i];
            if (!value[i]) {
                if (!r || next > r->count) return ERROR_INVALID_PARAMETER;
                value[i] = r->fields[next] ? r->fields[next] : "";
                next++;
            }
            if (strcasecmp(v->columns[i], "Property") == 0) name = value[i]; else data = value[i];
        }
        if (!name || !data) return ERROR_BAD_QUERY_SYNTAX;
        props_set(d->transact ? &d->pending : &d->package->props, name, data);
        return ERROR_SUCCESS;
    }
    if (v->fetched == -1 || (v->fetched == 0 && !v->where && r)) {
        if (!r || r->count < 1) return ERROR_INVALID_PARAMETER;
        free(v->where);
        v->where = dupstr(r->fields[1]);
    }
    v->fetched = 0;
    return ERROR_SUCCESS;
}

unsigned int MsiViewFetch(uintptr_t view, uintptr_t *record)
{
    Handle *v = handle_get(view, H_VIEW), *d;
    int index = 0;
    *record = 0;
    if (!v || v->insert || !(d = handle_get(v->db, H_DATABASE))) return ERROR_INVALID_HANDLE;
    for (Prop *p = d->package->props; p; p = p->next) {
        if (v->where && strcmp(v->where, p->name) != 0) continue;
        if (index++ < v->fetched) continue;
        v->fetched++;
        *record = MsiCreateRecord(1);
        MsiRecordSetString(*record, 1, p->value);
        return ERROR_SUCCESS;
    }
    return ERROR_NO_MORE_ITEMS;
}

unsigned int MsiViewClose(uintptr_t view)
{
    Handle *v = handle_get(view, H_VIEW);
    if (!v) return ERROR_INVALID_HANDLE;
    v->fetched = 0;
    return ERROR_SUCCESS;
}

/* ---------- sessions and properties ---------- */
unsigned int MsiOpenPackage(const char *path, uintptr_t *session)
{
    Package *k;
    *session = 0;
    if (!path || access(path, R_OK) != 0 || !(k = package_of(path))) return ERROR_INSTALL_PACKAGE_OPEN_FAILED;
    if (!(*session = handle_new(H_SESSION))) return ERROR_INSTALL_FAILURE;
    gHandles[*session].package = k;
    return ERROR_SUCCESS;
}

unsigned int MsiSetProperty(uintptr_t session, const char *name, const char *value)
{
    Handle *x = handle_get(session, H_SESSION);
    if (!x) return ERROR_INVALID_HANDLE;
    if (!name || !*name) return ERROR_INVALID_PARAMETER;
    props_set(&x->package->props, name, value);
    return ERROR_SUCCESS;
}

int MsiGetProperty(uintptr_t session, const char *name, char *buffer, int *size)
{
    Handle *x = handle_get(session, H_SESSION);
    const char *value;
    unsigned int n;
    unsigned int result;
    if (!x || !size) return ERROR_INVALID_HANDLE;
    value = props_get(x->package->props, name ? name : "");
    n = (unsigned int)*size;
    result = copy_out(value ? value : "", buffer, &n);
    *size = (int)n;
    return (int)result;
}

/* ---------- handles ---------- */
uintptr_t MsiGetLastErrorRecord(void)
{
    return 0; /* no extended error information is kept */
}

unsigned int MsiCloseHandle(uintptr_t handle)
{
    if (handle == 0) return ERROR_SUCCESS;
    if (handle >= MAX_HANDLES || gHandles[handle].kind == H_FREE) return ERROR_INVALID_HANDLE;
    handle_free(&gHandles[handle]);
    return ERROR_SUCCESS;
}

unsigned int MsiCloseAllHandles(void)
{
    unsigned int open = 0;
    for (int i = 1; i < MAX_HANDLES; i++)
        if (gHandles[i].kind != H_FREE) { handle_free(&gHandles[i]); open++; }
    return open;
}

/* ---------- install ---------- */

/* Reads PROPERTY=value and PROPERTY="value with spaces" pairs from a command line. */
static void parse_command_line(const char *line, Prop **props)
{
    char name[256], value[PATH_MAX];
    while (line && *line) {
        size_t n = 0, m = 0;
        while (*line == ' ') line++;
        while (*line && *line != '=' && *line != ' ') { if (n + 1 < sizeof name) name[n++] = *line; line++; }
        name[n] = 0;
        if (*line != '=') continue;
        line++;
        if (*line == '"') {
            line++;
            while (*line && *line != '"') { if (m + 1 < sizeof value) value[m++] = *line; line++; }
            if (*line) line++;
        } else {
            while (*line && *line != ' ') { if (m + 1 < sizeof value) value[m++] = *line; line++; }
        }
        value[m] = 0;
        if (n) props_set(props, name, value);
    }
}

static int make_dirs(const char *path)
{
    char buf[PATH_MAX];
    snprintf(buf, sizeof buf, "%s", path);
    for (char *p = buf + 1; *p; p++)
        if (*p == '/') { *p = 0; if (mkdir(buf, 0755) != 0 && errno != EEXIST) return -1; *p = '/'; }
    return (mkdir(buf, 0755) == 0 || errno == EEXIST) ? 0 : -1;
}

static int finish(int result)
{
    notify(MSG_INFO, "Action ended %s: INSTALL. Return value %d.", now(), result == ERROR_SUCCESS ? 1 : 3);
    notify(MSG_TERMINATE, "");
    return result;
}

int MsiInstallProduct(const char *packagePath, const char *commandLine)
{
    Prop *props = NULL;
    Package *k;
    struct stat st;
    struct statvfs fs;
    const char *location, *name;
    char target[PATH_MAX];
    FILE *in, *out;
    static char chunk[COPY_CHUNK];
    size_t n;
    int ok;

    gCancelled = 0;
    notify(MSG_INITIALIZE, "");
    if (!packagePath || stat(packagePath, &st) != 0 || !S_ISREG(st.st_mode) || !(k = package_of(packagePath))) {
        notify(MSG_ERROR, "This installation package could not be opened: %s", packagePath ? packagePath : "");
        return finish(ERROR_INSTALL_PACKAGE_OPEN_FAILED);
    }
    for (Prop *p = k->props; p; p = p->next) props_set(&props, p->name, p->value);
    parse_command_line(commandLine, &props);
    location = props_get(props, "INSTALLLOCATION");
    name = strrchr(k->path, '/') ? strrchr(k->path, '/') + 1 : k->path;

    /* InstallValidate: a target folder is named and can be made and written, and has room. */
    notify(MSG_INFO, "Action start %s: InstallValidate.", now());
    notify(MSG_ACTIONSTART, "Action %s: InstallValidate. Validating install", now());
    notify(MSG_PROGRESS, "1: 0 2: %lld 3: 0 4: 0", (long long)st.st_size + 1);
    ok = location && *location && make_dirs(location) == 0 && access(location, W_OK) == 0;
    if (ok && statvfs(location, &fs) == 0 && (unsigned long long)fs.f_bavail * fs.f_frsize < (unsigned long long)st.st_size) {
        notify(MSG_OUTOFDISKSPACE, "");
        ok = 0;
    }
    notify(MSG_PROGRESS, "1: 2 2: %lld 3: 0 4: 0", (long long)st.st_size + 1);
    notify(MSG_INFO, "Action ended %s: InstallValidate. Return value %d.", now(), ok ? 1 : 0);
    if (!ok || gCancelled) { props_free(props); return finish(gCancelled ? ERROR_INSTALL_USEREXIT : ERROR_INSTALL_FAILURE); }

    /* InstallFiles: the package file is copied into the install location. */
    snprintf(target, sizeof target, "%s/%s", location, name);
    notify(MSG_ACTIONSTART, "Action %s: InstallFiles. Copying new files", now());
    notify(MSG_ACTIONDATA, "File: %s, Directory: %s, Size: %lld", name, location, (long long)st.st_size);
    in = fopen(k->path, "rb");
    out = in ? fopen(target, "wb") : NULL;
    ok = in && out;
    while (ok && !gCancelled && (n = fread(chunk, 1, sizeof chunk, in)) > 0) {
        ok = fwrite(chunk, 1, n, out) == n;
        notify(MSG_PROGRESS, "1: 2 2: %zu 3: 0 4: 0", n);
    }
    if (in) fclose(in);
    if (out && fclose(out) != 0) ok = 0;
    if (!ok || gCancelled) {
        if (!ok) notify(MSG_ERROR, "Error writing to file: %s. %s", target, strerror(errno));
        props_free(props);
        return finish(gCancelled ? ERROR_INSTALL_USEREXIT : ERROR_INSTALL_FAILURE);
    }

    /* InstallFinalize: the copied file gets the package's permissions and reaches the disk. */
    notify(MSG_PROGRESS, "1: 1 2: 0 3: 0");
    notify(MSG_ACTIONSTART, "Action %s: InstallFinalize. Finishing installation", now());
    chmod(target, st.st_mode & 0777);
    sync();
    notify(MSG_PROGRESS, "1: 2 2: 1 3: 0 4: 0");
    props_free(props);
    return finish(gCancelled ? ERROR_INSTALL_USEREXIT : ERROR_SUCCESS);
}

unsigned int MsiConfigureProduct(const char *productCode, int installLevel, int installState)
{
    (void)productCode; (void)installLevel; (void)installState;
    return ERROR_UNKNOWN_PRODUCT; /* no products are registered by this stand-in */
}
