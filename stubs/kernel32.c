/*
 * Stand-in for Windows' kernel32 profile functions, built to libkernel32.so so that Mono
 * finds it for IniFile's [DllImport("kernel32")]. Only the two members that IniFile calls:
 * GetPrivateProfileString and WritePrivateProfileString, on plain INI files
 * ([section] lines and key=value lines; names match without regard to case).
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

/* The whole file as a string, or NULL when it can't be read. */
static char *read_file(const char *path)
{
    FILE *f = fopen(path, "rb");
    char *text;
    long len;

    if (f == NULL)
        return NULL;
    fseek(f, 0, SEEK_END);
    len = ftell(f);
    fseek(f, 0, SEEK_SET);
    text = malloc(len + 1);
    len = (long)fread(text, 1, len, f);
    text[len] = '\0';
    fclose(f);
    return text;
}

/* Trimmed bounds of line[0..len) in *start and *end. */
static void trim(const char *line, size_t len, const char **start, const char **end)
{
    *start = line;
    *end = line + len;
    while (*start < *end && isspace((unsigned char)**start))
        (*start)++;
    while (*end > *start && isspace((unsigned char)(*end)[-1]))
        (*end)--;
}

static int same_name(const char *start, const char *end, const char *name)
{
    size_t n = strlen(name);
    return (size_t)(end - start) == n && strncasecmp(start, name, n) == 0;
}

/*
 * Walks the lines of text. Returns 1 when the section is found; then *insert_at is past its
 * last non-blank line, and for the key inside it *key_line and *key_end bound its line and
 * *value, *value_end its trimmed value (*key_line stays NULL when the key is missing).
 */
static int find_entry(const char *text, const char *section, const char *key,
                      const char **insert_at, const char **key_line, const char **key_end,
                      const char **value, const char **value_end)
{
    const char *line = text;
    int in_section = 0, found = 0;

    *key_line = NULL;
    while (*line != '\0') {
        const char *next = strchr(line, '\n');
        const char *start, *end, *eq, *name_end;
        next = next ? next + 1 : line + strlen(line);
        trim(line, next - line, &start, &end);
        if (start < end && *start == '[' && end[-1] == ']') {
            in_section = same_name(start + 1, end - 1, section);
            if (in_section) {
                found = 1;
                *insert_at = next;
            }
        } else if (in_section && start < end) {
            *insert_at = next;
            eq = memchr(start, '=', end - start);
            if (eq != NULL && *key_line == NULL) {
                trim(start, eq - start, &start, &name_end);
                if (same_name(start, name_end, key)) {
                    *key_line = line;
                    *key_end = next;
                    trim(eq + 1, end - eq - 1, value, value_end);
                }
            }
        }
        line = next;
    }
    return found;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buffer, int size, const char *file)
{
    char *text;
    const char *insert_at, *key_line = NULL, *key_end, *value, *value_end;
    size_t len;

    if (size <= 0)
        return 0;
    text = read_file(file);
    if (text == NULL || !find_entry(text, section, key, &insert_at, &key_line, &key_end,
                                    &value, &value_end) || key_line == NULL) {
        value = def ? def : "";
        value_end = value + strlen(value);
    }
    len = value_end - value;
    if (len > (size_t)size - 1)
        len = size - 1;
    memcpy(buffer, value, len);
    buffer[len] = '\0';
    free(text);
    return (int)len;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *file)
{
    char *text = read_file(file);
    const char *insert_at, *key_line, *key_end, *value, *value_end, *before_end, *after;
    int found;
    FILE *f;

    if (text == NULL)
        text = calloc(1, 1);
    found = find_entry(text, section, key, &insert_at, &key_line, &key_end, &value, &value_end);
    if (!found)
        before_end = after = text + strlen(text);
    else if (key_line != NULL) {
        before_end = key_line;
        after = key_end;
    } else
        before_end = after = insert_at;

    f = fopen(file, "wb");
    if (f == NULL) {
        free(text);
        return 0;
    }
    fwrite(text, 1, before_end - text, f);
    if (before_end > text && before_end[-1] != '\n')
        fputc('\n', f);
    if (!found)
        fprintf(f, "[%s]\n", section);
    fprintf(f, "%s=%s\n", key, val);
    fputs(after, f);
    fclose(f);
    free(text);
    return 1;
}
