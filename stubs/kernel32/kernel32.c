/*
 * Stand-in for the part of Windows' kernel32 that IniFile and IniFile2 call:
 * GetPrivateProfileString (ANSI, and the W form for IniFile2) and WritePrivateProfileString.
 * Mono has no kernel32 on Linux; the build puts this beside the exe as libkernel32.so.
 * Paths with '\' are read as Windows reads them. Section and key names compare without case.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static char *read_file(const char *path)
{
    char *p = strdup(path), *s;
    for (s = p; *s; s++)
        if (*s == '\\') *s = '/';
    FILE *f = fopen(p, "rb");
    free(p);
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long n = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *buf = malloc(n + 1);
    n = (long)fread(buf, 1, n, f);
    buf[n] = 0;
    fclose(f);
    return buf;
}

static char *trim(char *s)
{
    while (isspace((unsigned char)*s)) s++;
    char *e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1])) *--e = 0;
    return s;
}

/* Appends name and a NUL to a list in out; returns 0 once the list is full. */
static int list_add(char *out, int size, int *len, const char *name)
{
    int n = (int)strlen(name);
    if (*len + n + 2 > size) n = size - *len - 2;
    if (n < 0) return 0;
    memcpy(out + *len, name, n);
    *len += n;
    out[(*len)++] = 0;
    return 1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *out, int size, const char *path)
{
    if (size <= 0) return 0;
    char *text = read_file(path), *line, *next;
    int len = 0, in_section = 0, listing = section == NULL || key == NULL, full = 0;
    const char *found = NULL;
    for (line = text; line && *line && !found && !full; line = next) {
        next = strchr(line, '\n');
        if (next) *next++ = 0;
        char *t = trim(line);
        if (*t == ';' || *t == '#' || *t == 0) continue;
        if (*t == '[') {
            char *close = strchr(t, ']');
            if (close) *close = 0;
            in_section = section && strcasecmp(trim(t + 1), section) == 0;
            if (!section) full = !list_add(out, size, &len, trim(t + 1));
            continue;
        }
        char *eq = strchr(t, '=');
        if (!in_section || !eq) continue;
        *eq = 0;
        if (listing)
            full = !list_add(out, size, &len, trim(t));
        else if (strcasecmp(trim(t), key) == 0) {
            char *v = trim(eq + 1);
            size_t n = strlen(v);
            if (n >= 2 && (v[0] == '"' || v[0] == '\'') && v[n - 1] == v[0]) {
                v[n - 1] = 0;
                v++;
            }
            found = v;
        }
    }
    if (listing) {
        out[len] = 0;
    } else {
        const char *v = found ? found : (def ? def : "");
        len = (int)strlen(v);
        if (len > size - 1) len = size - 1;
        memcpy(out, v, len);
        out[len] = 0;
    }
    free(text);
    return len;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    char *text = read_file(path), *p = strdup(path), *s, *line, *next;
    for (s = p; *s; s++)
        if (*s == '\\') *s = '/';
    FILE *f = fopen(p, "wb");
    free(p);
    if (!f) { free(text); return 0; }
    int in_section = 0, seen_section = 0, done = 0;
    for (line = text; line && *line; line = next) {
        next = strchr(line, '\n');
        if (next) *next++ = 0;
        size_t n = strlen(line);
        if (n && line[n - 1] == '\r') line[n - 1] = 0;
        char copy[4096];
        snprintf(copy, sizeof copy, "%s", line);
        char *t = trim(copy), *eq = strchr(t, '=');
        if (*t == '[') {
            if (in_section && !done) { fprintf(f, "%s=%s\n", key, value); done = 1; }
            char *close = strchr(t, ']');
            if (close) *close = 0;
            in_section = strcasecmp(trim(t + 1), section) == 0;
            seen_section |= in_section;
        } else if (in_section && !done && eq) {
            *eq = 0;
            if (strcasecmp(trim(t), key) == 0) {
                fprintf(f, "%s=%s\n", key, value);
                done = 1;
                continue;
            }
        }
        fprintf(f, "%s\n", line);
    }
    if (!done) {
        if (!seen_section) fprintf(f, "[%s]\n", section);
        fprintf(f, "%s=%s\n", key, value);
    }
    fclose(f);
    free(text);
    return 1;
}

/* UTF-16 text (NULL stays NULL) to a new UTF-8 string. */
static char *narrow(const uint16_t *w)
{
    if (!w) return NULL;
    size_t n = 0;
    while (w[n]) n++;
    char *s = malloc(n * 3 + 1), *o = s;
    for (size_t i = 0; i < n; i++) {
        unsigned c = w[i];
        if (c < 0x80) *o++ = (char)c;
        else if (c < 0x800) { *o++ = (char)(0xC0 | c >> 6); *o++ = (char)(0x80 | (c & 0x3F)); }
        else { *o++ = (char)(0xE0 | c >> 12); *o++ = (char)(0x80 | ((c >> 6) & 0x3F)); *o++ = (char)(0x80 | (c & 0x3F)); }
    }
    *o = 0;
    return s;
}

int GetPrivateProfileStringW(const uint16_t *section, const uint16_t *key, const uint16_t *def,
                             uint16_t *out, int size, const uint16_t *path)
{
    char *s = narrow(section), *k = narrow(key), *d = narrow(def), *p = narrow(path);
    char *buf = malloc(size > 0 ? size : 1);
    int n = GetPrivateProfileString(s, k, d, buf, size, p), len = 0;
    /* The result and its closing NULs, decoded back to UTF-16. */
    int end = n + 1;
    for (int i = 0; i < end && i < size;) {
        unsigned char c = (unsigned char)buf[i];
        unsigned u = c;
        if (c >= 0xE0 && i + 2 < end) { u = (c & 0x0F) << 12 | (buf[i + 1] & 0x3F) << 6 | (buf[i + 2] & 0x3F); i += 3; }
        else if (c >= 0xC0 && i + 1 < end) { u = (c & 0x1F) << 6 | (buf[i + 1] & 0x3F); i += 2; }
        else i++;
        out[len++] = (uint16_t)u;
    }
    free(s); free(k); free(d); free(p); free(buf);
    return len > 0 ? len - 1 : 0;
}
