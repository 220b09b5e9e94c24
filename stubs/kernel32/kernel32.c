/* Stand-in for the Windows kernel32 profile calls that norvevik makes through
 * DllImport("kernel32"): GetPrivateProfileString and WritePrivateProfileString.
 * Linux has no kernel32; the build compiles this file to libkernel32.so beside
 * norvevik.exe, where Mono finds it. It reads and writes Windows INI files:
 * section and key names are case-insensitive, a backslash in a path is a separator. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

typedef struct { char **line; int count; } Lines;

static char *unix_path(const char *file)
{
    char *path = strdup(file);
    for (char *c = path; *c; c++)
        if (*c == '\\') *c = '/';
    return path;
}

static char *trim(char *s)
{
    while (isspace((unsigned char)*s)) s++;
    char *end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1])) *--end = 0;
    return s;
}

static Lines read_lines(const char *file)
{
    Lines lines = { NULL, 0 };
    char *path = unix_path(file);
    FILE *f = fopen(path, "r");
    free(path);
    if (!f) return lines;
    char buf[4096];
    while (fgets(buf, sizeof buf, f)) {
        lines.line = realloc(lines.line, sizeof(char *) * (lines.count + 1));
        lines.line[lines.count++] = strdup(trim(buf));
    }
    fclose(f);
    return lines;
}

static void free_lines(Lines *lines)
{
    for (int i = 0; i < lines->count; i++) free(lines->line[i]);
    free(lines->line);
}

/* Is this line the header of the given section? */
static int is_section(const char *line, const char *section)
{
    size_t n = strlen(section);
    return line[0] == '[' && strncasecmp(line + 1, section, n) == 0 && line[n + 1] == ']';
}

/* The value of the line when it holds the given key, else NULL. */
static char *value_of(char *line, const char *key)
{
    char *eq = strchr(line, '=');
    if (!eq || line[0] == ';' || line[0] == '[') return NULL;
    char name[4096];
    snprintf(name, sizeof name, "%.*s", (int)(eq - line), line);
    return strcasecmp(trim(name), key) == 0 ? trim(eq + 1) : NULL;
}

/* Finds the key in the section: returns its line index, or -1 with *end set to the
 * index after the section's last line (-1 when the section is missing). */
static int find_key(Lines *lines, const char *section, const char *key, int *end)
{
    int in = 0;
    *end = -1;
    for (int i = 0; i < lines->count; i++) {
        if (lines->line[i][0] == '[') {
            in = is_section(lines->line[i], section);
            if (in) *end = i + 1;
            continue;
        }
        if (!in) continue;
        if (lines->line[i][0]) *end = i + 1;
        if (value_of(lines->line[i], key)) return i;
    }
    return -1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *ret, int size, const char *file)
{
    Lines lines = read_lines(file);
    int end;
    int i = find_key(&lines, section, key, &end);
    const char *value = i >= 0 ? value_of(lines.line[i], key) : (def ? def : "");
    snprintf(ret, size, "%s", value);
    free_lines(&lines);
    return (int)strlen(ret);
}

int WritePrivateProfileString(const char *section, const char *key, const char *value,
                              const char *file)
{
    Lines lines = read_lines(file);
    int end;
    int i = find_key(&lines, section, key, &end);
    char *path = unix_path(file);
    FILE *f = fopen(path, "w");
    free(path);
    if (!f) { free_lines(&lines); return 0; }
    for (int n = 0; n <= lines.count; n++) {
        if (n == end && i < 0) fprintf(f, "%s=%s\n", key, value);
        if (n == lines.count) break;
        if (n == i) fprintf(f, "%s=%s\n", key, value);
        else fprintf(f, "%s\n", lines.line[n]);
    }
    if (end < 0) fprintf(f, "[%s]\n%s=%s\n", section, key, value);
    fclose(f);
    free_lines(&lines);
    return 1;
}
