/*
 * Stand-in for kernel32's GetPrivateProfileString, the one Windows call DBHelp makes, built as
 * libkernel32.so beside DBDLL.dll (Mono resolves [DllImport("kernel32")] to it). It reads the
 * [section] key=value lines of an INI file; section and key match without regard to case, and
 * blanks around key and value are trimmed.
 */
#include <stdio.h>
#include <string.h>
#include <strings.h>
#include <ctype.h>

static char *trim(char *s)
{
    char *end;
    while (isspace((unsigned char)*s))
        s++;
    end = s + strlen(s);
    while (end > s && isspace((unsigned char)end[-1]))
        *--end = '\0';
    return s;
}

static int copy_out(const char *value, char *buffer, int size)
{
    int n = (int)strlen(value);
    if (size <= 0)
        return 0;
    if (n > size - 1)
        n = size - 1;
    memcpy(buffer, value, n);
    buffer[n] = '\0';
    return n;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *buffer, int size, const char *file)
{
    char line[4096];
    int in_section = 0;
    FILE *f = file ? fopen(file, "r") : NULL;

    if (f == NULL)
        return copy_out(def ? def : "", buffer, size);
    while (fgets(line, sizeof line, f) != NULL) {
        char *text = trim(line);
        char *eq;
        if (*text == '[') {
            char *close = strchr(text, ']');
            if (close != NULL) {
                *close = '\0';
                in_section = strcasecmp(trim(text + 1), section) == 0;
            }
            continue;
        }
        eq = strchr(text, '=');
        if (in_section && eq != NULL) {
            *eq = '\0';
            if (strcasecmp(trim(text), key) == 0) {
                int n = copy_out(trim(eq + 1), buffer, size);
                fclose(f);
                return n;
            }
        }
    }
    fclose(f);
    return copy_out(def ? def : "", buffer, size);
}
