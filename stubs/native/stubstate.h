/* Shared by the native stand-ins: UTF-16 conversion and the state file they keep.
 * The state is a text file of "key=value" lines, UTF-8, named state.txt in the folder given by
 * SETTINGWIZARD_STUBS (default ~/.settingwizard-stubs). Strings from C# arrive as UTF-16
 * (CharSet.Unicode), two bytes a unit. */
#ifndef STUBSTATE_H
#define STUBSTATE_H

#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>

typedef unsigned short wchar16;

/* UTF-16 (NUL-terminated) to UTF-8; the caller frees the result. */
static inline char *utf16_to_utf8(const wchar16 *s)
{
    size_t n = 0, i = 0, o = 0;
    while (s && s[n]) n++;
    char *out = malloc(n * 3 + 1);
    for (i = 0; i < n; i++) {
        unsigned c = s[i];
        if (c >= 0xD800 && c < 0xDC00 && i + 1 < n) {
            c = 0x10000 + ((c - 0xD800) << 10) + (s[++i] - 0xDC00);
        }
        if (c < 0x80) out[o++] = (char)c;
        else if (c < 0x800) { out[o++] = 0xC0 | (c >> 6); out[o++] = 0x80 | (c & 0x3F); }
        else if (c < 0x10000) { out[o++] = 0xE0 | (c >> 12); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
        else { out[o++] = 0xF0 | (c >> 18); out[o++] = 0x80 | ((c >> 12) & 0x3F); out[o++] = 0x80 | ((c >> 6) & 0x3F); out[o++] = 0x80 | (c & 0x3F); }
    }
    out[o] = 0;
    return out;
}

/* UTF-8 into a UTF-16 buffer of size units, always NUL-terminated; returns the units written. */
static inline int utf8_to_utf16(const char *s, wchar16 *buf, int size)
{
    const unsigned char *p = (const unsigned char *)s;
    int o = 0;
    while (*p && o < size - 1) {
        unsigned c;
        if (*p < 0x80) c = *p++;
        else if (*p < 0xE0) { c = (*p++ & 0x1F) << 6; c |= *p++ & 0x3F; }
        else if (*p < 0xF0) { c = (*p++ & 0x0F) << 12; c |= (*p++ & 0x3F) << 6; c |= *p++ & 0x3F; }
        else { c = (*p++ & 0x07) << 18; c |= (*p++ & 0x3F) << 12; c |= (*p++ & 0x3F) << 6; c |= *p++ & 0x3F; }
        if (c >= 0x10000) {
            if (o + 2 >= size) break;
            c -= 0x10000;
            buf[o++] = 0xD800 + (c >> 10);
            c = 0xDC00 + (c & 0x3FF);
        }
        buf[o++] = (wchar16)c;
    }
    if (size > 0) buf[o] = 0;
    return o;
}

/* The stand-ins' folder, created with its parents when missing. */
static inline const char *stub_dir(void)
{
    static char dir[4096];
    const char *env = getenv("SETTINGWIZARD_STUBS");
    if (env && *env) snprintf(dir, sizeof dir, "%s", env);
    else snprintf(dir, sizeof dir, "%s/.settingwizard-stubs", getenv("HOME") ? getenv("HOME") : ".");
    for (char *p = dir + 1; *p; p++) {
        if (*p == '/') { *p = 0; mkdir(dir, 0755); *p = '/'; }
    }
    mkdir(dir, 0755);
    return dir;
}

static inline void state_path(char *path, size_t size)
{
    snprintf(path, size, "%s/state.txt", stub_dir());
}

/* The value stored under key, or NULL; the caller frees it. */
static inline char *state_get(const char *key)
{
    char path[4200], line[8192];
    size_t klen = strlen(key);
    char *value = NULL;
    state_path(path, sizeof path);
    FILE *f = fopen(path, "r");
    if (!f) return NULL;
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\n")] = 0;
        if (strncmp(line, key, klen) == 0 && line[klen] == '=') {
            free(value);
            value = strdup(line + klen + 1);
        }
    }
    fclose(f);
    return value;
}

/* Stores value under key, replacing the line it had; returns 1 on success. */
static inline int state_set(const char *key, const char *value)
{
    char path[4200], tmp[4300], line[8192];
    size_t klen = strlen(key);
    state_path(path, sizeof path);
    snprintf(tmp, sizeof tmp, "%s.tmp", path);
    FILE *in = fopen(path, "r"), *out = fopen(tmp, "w");
    if (!out) { if (in) fclose(in); return 0; }
    while (in && fgets(line, sizeof line, in)) {
        if (!(strncmp(line, key, klen) == 0 && line[klen] == '=')) fputs(line, out);
    }
    if (in) fclose(in);
    fprintf(out, "%s=%s\n", key, value);
    if (fclose(out) != 0) return 0;
    return rename(tmp, path) == 0;
}

static inline int state_get_int(const char *key, int fallback)
{
    char *value = state_get(key);
    int result = value ? atoi(value) : fallback;
    free(value);
    return result;
}

static inline int state_set_int(const char *key, int value)
{
    char text[32];
    snprintf(text, sizeof text, "%d", value);
    return state_set(key, text);
}

#endif
