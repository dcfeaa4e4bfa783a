/*
 * Stand-in for the few kernel32/user32 functions the program P/Invokes, which Mono on Linux
 * does not have. Mapped in by the dllmap entries of each calling assembly's .config.
 * The INI functions read and write the file for real (sections and keys match without regard
 * to case, as on Windows). MessageBoxTimeout shows the text with xmessage when it is there,
 * else prints it to stderr. Window functions answer as for a window-less desktop.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/wait.h>
#include <unistd.h>

typedef struct { char **lines; int count; } ini_t;

static void ini_load(ini_t *ini, const char *path)
{
    ini->lines = NULL;
    ini->count = 0;
    FILE *f = fopen(path, "rb");
    if (!f) return;
    char buf[8192];
    while (fgets(buf, sizeof buf, f)) {
        buf[strcspn(buf, "\r\n")] = 0;
        ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
        ini->lines[ini->count++] = strdup(buf);
    }
    fclose(f);
}

static int ini_save(ini_t *ini, const char *path)
{
    FILE *f = fopen(path, "wb");
    if (!f) return 0;
    for (int i = 0; i < ini->count; i++) fprintf(f, "%s\r\n", ini->lines[i]);
    fclose(f);
    return 1;
}

static void ini_free(ini_t *ini)
{
    for (int i = 0; i < ini->count; i++) free(ini->lines[i]);
    free(ini->lines);
}

static void ini_insert(ini_t *ini, int at, const char *line)
{
    ini->lines = realloc(ini->lines, sizeof(char *) * (ini->count + 1));
    memmove(ini->lines + at + 1, ini->lines + at, sizeof(char *) * (ini->count - at));
    ini->lines[at] = strdup(line);
    ini->count++;
}

static void ini_erase(ini_t *ini, int at, int n)
{
    for (int i = at; i < at + n; i++) free(ini->lines[i]);
    memmove(ini->lines + at, ini->lines + at + n, sizeof(char *) * (ini->count - at - n));
    ini->count -= n;
}

/* Copies s less surrounding blanks into out (size n). */
static void trim_copy(const char *s, size_t len, char *out, size_t n)
{
    while (len && isspace((unsigned char)*s)) { s++; len--; }
    while (len && isspace((unsigned char)s[len - 1])) len--;
    if (len >= n) len = n - 1;
    memcpy(out, s, len);
    out[len] = 0;
}

/* Section name of a "[name]" line into out; 0 when the line is no section. */
static int section_of(const char *line, char *out, size_t n)
{
    const char *p = line;
    while (isspace((unsigned char)*p)) p++;
    if (*p != '[') return 0;
    const char *e = strchr(p, ']');
    if (!e) return 0;
    trim_copy(p + 1, e - p - 1, out, n);
    return 1;
}

/* Key and value of a "key=value" line; 0 when the line holds none. */
static int entry_of(const char *line, char *key, size_t kn, const char **value)
{
    const char *eq = strchr(line, '=');
    const char *p = line;
    while (isspace((unsigned char)*p)) p++;
    if (!eq || *p == ';' || *p == '[') return 0;
    trim_copy(line, eq - line, key, kn);
    *value = eq + 1;
    return 1;
}

/* Line range [*first, *end) of a section's entries; returns the header index or -1. */
static int find_section(ini_t *ini, const char *section, int *first, int *end)
{
    char name[1024];
    for (int i = 0; i < ini->count; i++) {
        if (section_of(ini->lines[i], name, sizeof name) && strcasecmp(name, section) == 0) {
            int j = i + 1;
            while (j < ini->count && !section_of(ini->lines[j], name, sizeof name)) j++;
            *first = i + 1;
            *end = j;
            return i;
        }
    }
    return -1;
}

static int find_key(ini_t *ini, int first, int end, const char *key, const char **value)
{
    char name[1024];
    for (int i = first; i < end; i++)
        if (entry_of(ini->lines[i], name, sizeof name, value) && strcasecmp(name, key) == 0) return i;
    return -1;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    if (!section || !path) return 0;
    ini_t ini;
    ini_load(&ini, path);
    int first, end, head = find_section(&ini, section, &first, &end);
    const char *old;
    if (!key) {
        if (head >= 0) ini_erase(&ini, head, end - head);
    } else if (!value) {
        int at = head >= 0 ? find_key(&ini, first, end, key, &old) : -1;
        if (at >= 0) ini_erase(&ini, at, 1);
    } else {
        char *line = malloc(strlen(key) + strlen(value) + 2);
        sprintf(line, "%s=%s", key, value);
        if (head < 0) {
            char *h = malloc(strlen(section) + 3);
            sprintf(h, "[%s]", section);
            ini_insert(&ini, ini.count, h);
            ini_insert(&ini, ini.count, line);
            free(h);
        } else {
            int at = find_key(&ini, first, end, key, &old);
            if (at >= 0) {
                free(ini.lines[at]);
                ini.lines[at] = strdup(line);
            } else {
                int pos = end;
                while (pos > first && ini.lines[pos - 1][strspn(ini.lines[pos - 1], " \t")] == 0) pos--;
                ini_insert(&ini, pos, line);
            }
        }
        free(line);
    }
    int ok = ini_save(&ini, path);
    ini_free(&ini);
    return ok;
}

/* Appends s and its NUL to a list buffer; 0 once the buffer is full. */
static int list_add(char *buf, uint32_t size, uint32_t *len, const char *s)
{
    size_t n = strlen(s);
    if (*len + n + 2 > size) {
        size_t room = size >= *len + 2 ? size - *len - 2 : 0;
        memcpy(buf + *len, s, room);
        *len += room;
        buf[*len] = 0;
        buf[*len + 1] = 0;
        return 0;
    }
    memcpy(buf + *len, s, n + 1);
    *len += n + 1;
    return 1;
}

uint32_t GetPrivateProfileString(const char *section, const char *key, const char *def, char *buf, uint32_t size, const char *path)
{
    if (!buf || size == 0) return 0;
    ini_t ini;
    ini_load(&ini, path);
    char name[1024];
    const char *value;
    uint32_t len = 0;
    if (!section || !key) {
        int first = 0, end = 0, full = 0;
        if (section && find_section(&ini, section, &first, &end) < 0) end = 0;
        for (int i = section ? first : 0; i < (section ? end : ini.count) && !full; i++) {
            int found = section ? entry_of(ini.lines[i], name, sizeof name, &value) : section_of(ini.lines[i], name, sizeof name);
            if (found) full = !list_add(buf, size, &len, name);
        }
        if (size < 2) { buf[0] = 0; len = 0; }
        else if (!full) buf[len] = 0;
        ini_free(&ini);
        return full ? size - 2 : len;
    }
    int first, end;
    char out[8192];
    if (find_section(&ini, section, &first, &end) >= 0 && find_key(&ini, first, end, key, &value) >= 0) {
        trim_copy(value, strlen(value), out, sizeof out);
        size_t n = strlen(out);
        if (n >= 2 && (out[0] == '"' || out[0] == '\'') && out[n - 1] == out[0]) {
            memmove(out, out + 1, n - 2);
            out[n - 2] = 0;
        }
    } else {
        trim_copy(def ? def : "", def ? strlen(def) : 0, out, sizeof out);
    }
    len = strlen(out);
    if (len >= size) len = size - 1;
    memcpy(buf, out, len);
    buf[len] = 0;
    ini_free(&ini);
    return len;
}

/* UTF-16 text as Mono hands it to a CharSet.Unicode import, turned into UTF-8. */
static char *utf8_of(const uint16_t *s)
{
    size_t n = 0;
    while (s && s[n]) n++;
    char *out = malloc(n * 3 + 1), *p = out;
    for (size_t i = 0; i < n; i++) {
        uint32_t c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        if (c < 0x80) *p++ = c;
        else if (c < 0x800) { *p++ = 0xC0 | c >> 6; *p++ = 0x80 | (c & 63); }
        else if (c < 0x10000) { *p++ = 0xE0 | c >> 12; *p++ = 0x80 | (c >> 6 & 63); *p++ = 0x80 | (c & 63); }
        else { *p++ = 0xF0 | c >> 18; *p++ = 0x80 | (c >> 12 & 63); *p++ = 0x80 | (c >> 6 & 63); *p++ = 0x80 | (c & 63); }
    }
    *p = 0;
    return out;
}

/* Returns IDOK (1) when the box is closed, 32000 when the timeout ends it. */
int MessageBoxTimeout(void *owner, const uint16_t *text, const uint16_t *caption, int type, int language, int milliseconds)
{
    char *t = utf8_of(text), *c = utf8_of(caption);
    int result = 1;
    fprintf(stderr, "[%s] %s\n", c, t);
    if (getenv("DISPLAY") && access("/usr/bin/xmessage", X_OK) == 0) {
        char seconds[16], title[1100];
        snprintf(seconds, sizeof seconds, "%d", milliseconds > 0 ? (milliseconds + 999) / 1000 : 0);
        snprintf(title, sizeof title, "%s", c);
        pid_t pid = fork();
        if (pid == 0) {
            if (milliseconds > 0)
                execl("/usr/bin/xmessage", "xmessage", "-center", "-title", title, "-buttons", "OK:1", "-timeout", seconds, t, (char *)NULL);
            else
                execl("/usr/bin/xmessage", "xmessage", "-center", "-title", title, "-buttons", "OK:1", t, (char *)NULL);
            _exit(127);
        }
        int status = 0;
        if (pid > 0 && waitpid(pid, &status, 0) == pid && WIFEXITED(status))
            result = WEXITSTATUS(status) == 0 ? 32000 : 1;
    }
    free(t);
    free(c);
    return result;
}

void *GetActiveWindow(void) { return NULL; }
int IsWindow(void *hwnd) { return hwnd != NULL; }
int ReleaseCapture(void) { return 1; }
intptr_t SendMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam) { return 0; }
int AnimateWindow(void *hwnd, int time, int flags) { return hwnd != NULL; }
