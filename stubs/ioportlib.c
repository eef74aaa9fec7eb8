// Stand-in for ioportlib.dll, the I/O modules' driver: its port is a text file (README.md).
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

static FILE *port;
static char err[300];

short *io_Err()
{
    int n = strlen(err), i = n + 1;
    short *s = (short *)((void **)malloc(sizeof(void *) + 2 * n + 2) + 1);
    ((int *)s)[-1] = 2 * n;
    while (i--)
        s[i] = err[i];
    return s;
}

int io_Open(const char *name)
{
    if (!(port = fopen(name, "r+")))
        sprintf(err, "cannot open %.280s", name);
    return !!port;
}

void io_Close()
{
    fclose(port);
    port = 0;
}

int io_Update(const char *mod, int m)
{
    return !!port;
}

static double val(const char *mod, int m, int i)
{
    char s[16];
    double a, b, v, r = 0;
    for (rewind(port); fscanf(port, "%15s%lf%lf%lf", s, &a, &b, &v) == 4;)
        if (!strcmp(s, mod) && a == m && b == i)
            r = v;
    return r;
}

int io_dim16Val(int m, int i)
{
    return val("dim16", m, i) != 0;
}

int io_lim16Val(int m, int i)
{
    return val("lim16", m, i) != 0;
}

double io_acm3pVal(int m, int i)
{
    return val("acm3p", m, i);
}

double io_acm3cVal(int m, int i)
{
    return val("acm3c", m, i);
}

double io_dccim6bVal(int m)
{
    return val("dccim6b", m, 0);
}

int io_rgbimVal(int m, int i, int c)
{
    return val("rgbim", m, i * 3 + c);
}

void io_dom16Val(int m, int o, int v)
{
    fseek(port, 0, SEEK_END);
    fprintf(port, "dom16 %d %d %d\n", m, o, v);
}

void io_rgbdmVal(int m, char c)
{
    fseek(port, 0, SEEK_END);
    fprintf(port, "rgbdm %d 0 %d\n", m, c);
}
