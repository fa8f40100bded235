/* Stand-in for kernel32's GetPrivateProfileString/WritePrivateProfileString, which Mono lacks:
 * real INI reading and writing ("[section]" lines, then "key=value" lines). Built by the build with
 * gcc and mapped from "kernel32" by WeltaTo.dll.config. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    if (!f) return NULL;
    fseek(f, 0, SEEK_END);
    long size = ftell(f);
    fseek(f, 0, SEEK_SET);
    char *text = malloc(size + 1);
    size = (long)fread(text, 1, size, f);
    text[size] = 0;
    fclose(f);
    return text;
}

/* Finds "key=" in the section: returns the start of its line and sets *value and *end (end of line);
 * NULL when missing. *section_end is where a new key of the section would go (NULL: no section). */
static char *find_key(char *text, const char *section, const char *key, char **value, char **end, char **section_end)
{
    int in_section = 0;
    *section_end = NULL;
    for (char *line = text; line && *line; ) {
        char *next = strchr(line, '\n');
        char *eol = next ? next : line + strlen(line);
        size_t len = eol - line;
        if (len && line[len - 1] == '\r') len--;
        if (line[0] == '[') {
            in_section = len == strlen(section) + 2 && strncmp(line + 1, section, strlen(section)) == 0;
            if (in_section) *section_end = next ? next + 1 : eol;
        } else if (in_section) {
            if (len) *section_end = next ? next + 1 : eol;
            size_t klen = strlen(key);
            if (len > klen && strncmp(line, key, klen) == 0 && line[klen] == '=') {
                *value = line + klen + 1;
                *end = line + len;
                return line;
            }
        }
        line = next ? next + 1 : NULL;
    }
    return NULL;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def, char *buffer, int size, const char *path)
{
    char *text = read_file(path), *value = NULL, *end = NULL, *section_end;
    const char *result = def ? def : "";
    size_t len = strlen(result);
    if (text && find_key(text, section, key, &value, &end, &section_end)) {
        result = value;
        len = end - value;
    }
    if (size <= 0) { free(text); return 0; }
    if (len > (size_t)size - 1) len = size - 1;
    memcpy(buffer, result, len);
    buffer[len] = 0;
    free(text);
    return (int)len;
}

long WritePrivateProfileString(const char *section, const char *key, const char *value, const char *path)
{
    char *text = read_file(path), *old_value, *old_end, *section_end, *line;
    if (!text) text = calloc(1, 1);
    FILE *f = fopen(path, "wb");
    if (!f) { free(text); return 0; }
    line = find_key(text, section, key, &old_value, &old_end, &section_end);
    if (line) {
        fwrite(text, 1, old_value - text, f);
        fputs(value, f);
        fputs(old_end, f);
    } else if (section_end) {
        fwrite(text, 1, section_end - text, f);
        if (section_end > text && section_end[-1] != '\n') fputs("\n", f);
        fprintf(f, "%s=%s\n", key, value);
        fputs(section_end, f);
    } else {
        fputs(text, f);
        if (*text && text[strlen(text) - 1] != '\n') fputs("\n", f);
        fprintf(f, "[%s]\n%s=%s\n", section, key, value);
    }
    fclose(f);
    free(text);
    return 1;
}
