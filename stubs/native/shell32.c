/* Stand-in for shell32.dll's SHFileOperationW, built into libshell32.so for ShellFileOperation
 * under Mono. It does FO_MOVE for real: each path of the double-null list in pFrom is moved to
 * pTo (into it when pTo is a folder or there are several paths), creating missing destination
 * folders; a file or folder moved to another file system is copied, then removed. Strings
 * arrive as UTF-16 (CharSet.Unicode). Returns 0 on success, else an errno value. */
#include <dirent.h>
#include <errno.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <unistd.h>

#define FO_MOVE 0x0001

typedef struct {
    void *hwnd;
    unsigned int wFunc;
    const uint16_t *pFrom;
    const uint16_t *pTo;
    unsigned short fFlags;
    int fAnyOperationsAborted;
    void *hNameMappings;
    const uint16_t *lpszProgressTitle;
} SHFILEOPSTRUCTW;

/* Converts one null-terminated UTF-16 string to UTF-8; *next is set past its terminator. */
static char *to_utf8(const uint16_t *s, const uint16_t **next) {
    size_t n = 0;
    while (s[n]) n++;
    char *out = malloc(n * 3 + 1), *o = out;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) *o++ = (char)c;
        else if (c < 0x800) { *o++ = 0xC0 | (c >> 6); *o++ = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { *o++ = 0xE0 | (c >> 12); *o++ = 0x80 | ((c >> 6) & 0x3F); *o++ = 0x80 | (c & 0x3F); }
        else { *o++ = 0xF0 | (c >> 18); *o++ = 0x80 | ((c >> 12) & 0x3F); *o++ = 0x80 | ((c >> 6) & 0x3F); *o++ = 0x80 | (c & 0x3F); }
    }
    *o = 0;
    if (next) *next = s + n + 1;
    return out;
}

static void to_slashes(char *path) {
    for (; *path; path++) if (*path == '\\') *path = '/';
}

static int make_dirs(const char *dir) {
    char *path = strdup(dir);
    for (char *p = path + 1; ; p++) {
        if (*p == '/' || *p == 0) {
            char end = *p;
            *p = 0;
            if (mkdir(path, 0777) != 0 && errno != EEXIST) { free(path); return errno; }
            if (!end) break;
            *p = '/';
        }
    }
    free(path);
    return 0;
}

/* Copies a file, or a folder with all it holds, to another file system. The source is removed
 * only once its copy is complete. */
static int copy_tree(const char *from, const char *to) {
    struct stat st;
    int result = 0;
    if (lstat(from, &st) != 0) return errno;
    if (S_ISDIR(st.st_mode)) {
        DIR *dir = opendir(from);
        struct dirent *entry;
        if (!dir) return errno;
        if (mkdir(to, st.st_mode & 07777) != 0 && errno != EEXIST) result = errno;
        while (!result && (entry = readdir(dir)) != NULL) {
            if (!strcmp(entry->d_name, ".") || !strcmp(entry->d_name, "..")) continue;
            char *f = malloc(strlen(from) + strlen(entry->d_name) + 2), *t = malloc(strlen(to) + strlen(entry->d_name) + 2);
            sprintf(f, "%s/%s", from, entry->d_name);
            sprintf(t, "%s/%s", to, entry->d_name);
            result = copy_tree(f, t);
            free(f);
            free(t);
        }
        closedir(dir);
        return result ? result : rmdir(from) == 0 ? 0 : errno;
    }
    FILE *in = fopen(from, "rb"), *out = in ? fopen(to, "wb") : NULL;
    char buffer[65536];
    size_t n;
    if (!out) { result = errno; if (in) fclose(in); return result; }
    while (!result && (n = fread(buffer, 1, sizeof buffer, in)) > 0) if (fwrite(buffer, 1, n, out) != n) result = EIO;
    if (ferror(in)) result = EIO;
    fclose(in);
    if (fclose(out) != 0 && !result) result = errno;
    return result ? result : unlink(from) == 0 ? 0 : errno;
}

static int move_one(const char *from, const char *to) {
    char *parent = strdup(to), *slash = strrchr(parent, '/');
    int result = 0;
    if (slash && slash != parent) { *slash = 0; result = make_dirs(parent); }
    free(parent);
    if (result) return result;
    if (rename(from, to) == 0) return 0;
    return errno == EXDEV ? copy_tree(from, to) : errno;
}

int SHFileOperationW(SHFILEOPSTRUCTW *op) {
    if (op->wFunc != FO_MOVE) return ENOSYS;
    char *to = to_utf8(op->pTo, NULL);
    to_slashes(to);
    int count = 0, result = 0;
    for (const uint16_t *p = op->pFrom; *p; ) { const uint16_t *next; free(to_utf8(p, &next)); p = next; count++; }
    struct stat st;
    int into_folder = count > 1 || (stat(to, &st) == 0 && S_ISDIR(st.st_mode));
    if (count > 1 && (result = make_dirs(to)) != 0) { free(to); return result; }
    for (const uint16_t *p = op->pFrom; *p && !result; ) {
        char *from = to_utf8(p, &p);
        to_slashes(from);
        if (into_folder) {
            const char *name = strrchr(from, '/');
            char *target = malloc(strlen(to) + strlen(from) + 2);
            sprintf(target, "%s/%s", to, name ? name + 1 : from);
            result = move_one(from, target);
            free(target);
        } else {
            result = move_one(from, to);
        }
        free(from);
    }
    op->fAnyOperationsAborted = result != 0;
    free(to);
    return result;
}

int SHFileOperation(SHFILEOPSTRUCTW *op) {
    return SHFileOperationW(op);
}
