/*
 * stubs/winapi.c - stand-in for the Windows DLL entry points the program P/Invokes
 * (kernel32, mpr, shell32, winmm, user32), for running under Mono on Linux.
 *
 * Built by .ci/run:  gcc -shared -fPIC -O2 -o stubs/libwinapi.so stubs/winapi.c
 * Loaded through the <dllmap> entries of stubs/Color_cat.exe.config, which ships beside
 * Color_cat.exe; Mono then calls these functions in place of the Windows DLLs.
 *
 * Real work: FindFirstFileExW / FindNextFileW / FindClose list a folder (names, attributes,
 * sizes, creation/write/access times in the WIN32_FIND_DATAW layout), FileTimeToLocalFileTime
 * converts UTC to local time, GetShortPathName(W) returns the path itself (Linux has no short
 * names), GetEnvironmentVariable(A) reads the environment.
 * Plain stand-ins: WNetGetUniversalName answers "not a network path", ShellExecuteW has no
 * elevation to offer, mciSendString has no audio device, and the user32 calls see no other windows.
 *
 * String marshalling as Mono does it on Linux: CharSet.Unicode strings are UTF-16 (2-byte units),
 * CharSet.Ansi / LPTStr strings are UTF-8.
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

typedef uint16_t WCHAR;
typedef uint32_t DWORD;

typedef struct { DWORD dwLowDateTime, dwHighDateTime; } FILETIME;

/* WIN32_FIND_DATAW as declared in NATIVE_Scan_cat (sequential, Unicode). */
typedef struct {
  DWORD dwFileAttributes;
  FILETIME ftCreationTime, ftLastAccessTime, ftLastWriteTime;
  DWORD nFileSizeHigh, nFileSizeLow, dwReserved0, dwReserved1;
  WCHAR cFileName[260];
  WCHAR cAlternateFileName[14];
} WIN32_FIND_DATAW;

#define FILE_ATTRIBUTE_READONLY 0x01
#define FILE_ATTRIBUTE_HIDDEN 0x02
#define FILE_ATTRIBUTE_DIRECTORY 0x10
#define FILE_ATTRIBUTE_NORMAL 0x80
#define INVALID_HANDLE ((intptr_t)-1)

/* UTF-16 -> UTF-8 (malloc'd). */
static char *to_utf8(const WCHAR *w) {
  size_t n = 0, i, o = 0;
  while (w[n]) n++;
  char *s = malloc(n * 3 + 1);
  for (i = 0; i < n; i++) {
    uint32_t c = w[i];
    if (c >= 0xD800 && c < 0xDC00 && i + 1 < n && w[i + 1] >= 0xDC00 && w[i + 1] < 0xE000)
      c = 0x10000 + ((c - 0xD800) << 10) + (w[++i] - 0xDC00);
    if (c < 0x80) s[o++] = (char)c;
    else if (c < 0x800) { s[o++] = 0xC0 | (c >> 6); s[o++] = 0x80 | (c & 0x3F); }
    else if (c < 0x10000) { s[o++] = 0xE0 | (c >> 12); s[o++] = 0x80 | ((c >> 6) & 0x3F); s[o++] = 0x80 | (c & 0x3F); }
    else { s[o++] = 0xF0 | (c >> 18); s[o++] = 0x80 | ((c >> 12) & 0x3F); s[o++] = 0x80 | ((c >> 6) & 0x3F); s[o++] = 0x80 | (c & 0x3F); }
  }
  s[o] = 0;
  return s;
}

/* UTF-8 -> UTF-16 into a buffer of cap units, always terminated. */
static void to_utf16(const char *s, WCHAR *w, size_t cap) {
  const unsigned char *p = (const unsigned char *)s;
  size_t o = 0;
  while (*p && o + 1 < cap) {
    uint32_t c = *p++;
    if (c >= 0xF0) { c = (c & 0x07) << 18; c |= (*p++ & 0x3F) << 12; c |= (*p++ & 0x3F) << 6; c |= (*p++ & 0x3F); }
    else if (c >= 0xE0) { c = (c & 0x0F) << 12; c |= (*p++ & 0x3F) << 6; c |= (*p++ & 0x3F); }
    else if (c >= 0xC0) { c = (c & 0x1F) << 6; c |= (*p++ & 0x3F); }
    if (c >= 0x10000) {
      if (o + 2 >= cap) break;
      c -= 0x10000; w[o++] = 0xD800 + (c >> 10); w[o++] = 0xDC00 + (c & 0x3FF);
    } else w[o++] = (WCHAR)c;
  }
  w[o] = 0;
}

/* Unix time -> FILETIME (100 ns since 1601-01-01 UTC). */
static FILETIME to_filetime(struct timespec t) {
  uint64_t v = ((uint64_t)t.tv_sec + 11644473600ULL) * 10000000ULL + (uint64_t)t.tv_nsec / 100;
  FILETIME f = { (DWORD)v, (DWORD)(v >> 32) };
  return f;
}

/* One open listing: the folder, and its pattern (only "*" and "name" are used by the program). */
typedef struct { DIR *dir; char *path; char *pattern; } scan_t;
static scan_t *scans[1024]; /* handle = slot + 1, small so that IntPtr.ToInt32 holds it */

static int matches(const char *pattern, const char *name) {
  if (strcmp(pattern, "*") == 0 || strcmp(pattern, "*.*") == 0) return 1;
  return strcmp(pattern, name) == 0;
}

static int fill(scan_t *s, WIN32_FIND_DATAW *d) {
  struct dirent *e;
  while ((e = readdir(s->dir)) != NULL) {
    if (!matches(s->pattern, e->d_name)) continue;
    char *full = malloc(strlen(s->path) + strlen(e->d_name) + 2);
    strcpy(full, s->path);
    strcat(full, "/");
    strcat(full, e->d_name);
    struct stat st;
    int ok = stat(full, &st) == 0 || lstat(full, &st) == 0; /* a dangling link is still listed */
    int ro = ok && !(st.st_mode & S_IWUSR);
    free(full);
    memset(d, 0, sizeof *d);
    if (ok) {
      d->dwFileAttributes = S_ISDIR(st.st_mode) ? FILE_ATTRIBUTE_DIRECTORY : 0;
      if (!S_ISDIR(st.st_mode)) {
        d->nFileSizeLow = (DWORD)((uint64_t)st.st_size);
        d->nFileSizeHigh = (DWORD)((uint64_t)st.st_size >> 32);
      }
      d->ftCreationTime = to_filetime(st.st_ctim); /* Linux keeps no birth time here */
      d->ftLastWriteTime = to_filetime(st.st_mtim);
      d->ftLastAccessTime = to_filetime(st.st_atim);
    }
    if (e->d_name[0] == '.' && strcmp(e->d_name, ".") != 0 && strcmp(e->d_name, "..") != 0)
      d->dwFileAttributes |= FILE_ATTRIBUTE_HIDDEN;
    if (ro) d->dwFileAttributes |= FILE_ATTRIBUTE_READONLY;
    if (d->dwFileAttributes == 0) d->dwFileAttributes = FILE_ATTRIBUTE_NORMAL;
    to_utf16(e->d_name, d->cFileName, 260);
    return 1;
  }
  return 0;
}

intptr_t FindFirstFileExW(const WCHAR *name, int info_level, WIN32_FIND_DATAW *data, int search_op,
                          void *filter, DWORD flags) {
  (void)info_level; (void)search_op; (void)filter; (void)flags;
  char *path = to_utf8(name);
  char *slash = strrchr(path, '/');
  char *bslash = strrchr(path, '\\');
  if (bslash && (!slash || bslash > slash)) slash = bslash;
  scan_t *s = calloc(1, sizeof *s);
  if (slash) { *slash = 0; s->pattern = strdup(slash + 1); s->path = strdup(*path ? path : "/"); }
  else { s->pattern = strdup(path); s->path = strdup("."); }
  free(path);
  int i;
  for (i = 0; i < 1024 && scans[i]; i++) ;
  s->dir = i < 1024 ? opendir(s->path) : NULL;
  if (!s->dir || !fill(s, data)) {
    if (s->dir) closedir(s->dir);
    free(s->path); free(s->pattern); free(s);
    return INVALID_HANDLE;
  }
  scans[i] = s;
  return i + 1;
}

int FindNextFileW(intptr_t h, WIN32_FIND_DATAW *data) {
  if (h < 1 || h > 1024 || !scans[h - 1]) return 0;
  return fill(scans[h - 1], data);
}

int FindClose(intptr_t h) {
  if (h < 1 || h > 1024 || !scans[h - 1]) return 0;
  scan_t *s = scans[h - 1];
  closedir(s->dir); free(s->path); free(s->pattern); free(s);
  scans[h - 1] = NULL;
  return 1;
}

int FileTimeToLocalFileTime(const FILETIME *in, FILETIME *out) {
  uint64_t v = ((uint64_t)in->dwHighDateTime << 32) | in->dwLowDateTime;
  time_t t = (time_t)(v / 10000000ULL - 11644473600ULL);
  struct tm lt;
  localtime_r(&t, &lt);
  v += (int64_t)lt.tm_gmtoff * 10000000LL;
  out->dwLowDateTime = (DWORD)v;
  out->dwHighDateTime = (DWORD)(v >> 32);
  return 1;
}

/* mpr: no network redirector here; ERROR_NOT_CONNECTED. */
DWORD WNetGetUniversalNameW(const WCHAR *local, DWORD level, void *buf, DWORD *size) {
  (void)local; (void)level; (void)buf; (void)size;
  return 2250;
}

/* kernel32 GetShortPathName: Linux has no 8.3 names, so the short path is the path (UTF-8 here). */
DWORD GetShortPathName(const char *path, char *out, DWORD len) {
  size_t n = strlen(path);
  if (n + 1 > len) return (DWORD)(n + 1);
  memcpy(out, path, n + 1);
  return (DWORD)n;
}
DWORD GetShortPathNameW(const char *path, char *out, DWORD len) { return GetShortPathName(path, out, len); }

/* kernel32 GetEnvironmentVariable (Ansi = UTF-8): length with terminator when the buffer is small. */
DWORD GetEnvironmentVariable(const char *name, char *buf, DWORD size) {
  const char *v = getenv(name);
  if (!v) return 0;
  size_t n = strlen(v);
  if (n + 1 > size) return (DWORD)(n + 1);
  memcpy(buf, v, n + 1);
  return (DWORD)n;
}
DWORD GetEnvironmentVariableA(const char *name, char *buf, DWORD size) { return GetEnvironmentVariable(name, buf, size); }

/* shell32: no elevation ("runas") on this host; SE_ERR_ACCESSDENIED, which callers read as failure. */
intptr_t ShellExecuteW(void *hwnd, const char *op, const char *file, const char *params, const char *dir, int show) {
  (void)hwnd; (void)op; (void)file; (void)params; (void)dir; (void)show;
  return 5;
}

/* winmm: no MCI audio device. Answers MCIERR_DEVICE_NOT_INSTALLED with an empty return string. */
DWORD mciSendString(const char *cmd, char *ret, int retlen, void *hwnd) {
  (void)cmd; (void)hwnd;
  if (ret && retlen > 0) ret[0] = 0;
  return 306;
}
DWORD mciSendStringA(const char *cmd, char *ret, int retlen, void *hwnd) { return mciSendString(cmd, ret, retlen, hwnd); }

/* user32: the program's own windows are handled in managed code (AL4_windows); this host shows
   no other application's windows, so every other handle is "no window". */
intptr_t GetForegroundWindow(void) { return 0; }
int SetForegroundWindow(intptr_t h) { (void)h; return 0; }
int BringWindowToTop(intptr_t h) { (void)h; return 0; }
intptr_t FindWindowW(const WCHAR *cls, const WCHAR *cap) { (void)cls; (void)cap; return 0; }
int EnumWindows(void *cb, intptr_t lp) { (void)cb; (void)lp; return 1; }
int EnumChildWindows(intptr_t h, void *cb, intptr_t lp) { (void)h; (void)cb; (void)lp; return 1; }
int IsWindow(intptr_t h) { (void)h; return 0; }
int IsWindowVisible(intptr_t h) { (void)h; return 0; }
int IsZoomed(intptr_t h) { (void)h; return 0; }
int IsIconic(intptr_t h) { (void)h; return 0; }
int GetWindowTextW(intptr_t h, WCHAR *buf, int n) { (void)h; if (buf && n > 0) buf[0] = 0; return 0; }
int GetClassNameW(intptr_t h, WCHAR *buf, int n) { (void)h; if (buf && n > 0) buf[0] = 0; return 0; }
int GetWindowRect(intptr_t h, int *rect) { (void)h; if (rect) memset(rect, 0, 4 * sizeof(int)); return 0; }
intptr_t GetParent(intptr_t h) { (void)h; return 0; }
DWORD GetWindowThreadProcessId(intptr_t h, DWORD *pid) { (void)h; if (pid) *pid = 0; return 0; }
int ShowWindow(intptr_t h, int cmd) { (void)h; (void)cmd; return 0; }
int SetWindowPos(intptr_t h, intptr_t after, int x, int y, int cx, int cy, unsigned flags) {
  (void)h; (void)after; (void)x; (void)y; (void)cx; (void)cy; (void)flags; return 0;
}
int PostMessageW(intptr_t h, unsigned msg, intptr_t w, intptr_t l) { (void)h; (void)msg; (void)w; (void)l; return 0; }
