/* Stand-in for the FenriVex desktop host's TRW.dll (the native side of the host), for running the wizard under Mono.
 *
 * The host stand-in (FenriVexHost.exe, managed) registers one function pointer per export name with RegisterProc.
 * The wizard then reaches them exactly as it reaches the real TRW.dll:
 *   - NativeMethods.LoadLibrary/GetProcAddress/FreeLibrary ("kernel32.dll", mapped here by TaxReconcileWizard.dll.config)
 *     hand out the registered pointers (GetData, GetState, SetState, ... the names QBDataRetrieverProxy binds);
 *   - the plain DllImports of TRW.dll that the wizard calls (ShowHelp, UpsertTaxLine) are real exports below that
 *     forward to the pointer registered under the same name.
 * Build: gcc -shared -fPIC -o libTRW.so trw_shim.c
 */
#include <stdlib.h>
#include <string.h>

#define MAX_PROCS 64

static char *names[MAX_PROCS];
static void *procs[MAX_PROCS];
static int count;

/* Registers (or replaces) the function pointer exported under a name. Returns 1, or 0 when the table is full. */
int RegisterProc(const char *name, void *proc)
{
    int i;
    if (name == NULL) return 0;
    for (i = 0; i < count; i++)
        if (strcmp(names[i], name) == 0) { procs[i] = proc; return 1; }
    if (count == MAX_PROCS) return 0;
    names[count] = strdup(name);
    procs[count++] = proc;
    return 1;
}

/* Any library name: non-null once something is registered (the wizard asks for "TRW.dll"). */
void *LoadLibrary(const char *name)
{
    (void)name;
    return count ? (void *)names : NULL;
}

void *GetProcAddress(void *module, const char *name)
{
    int i;
    (void)module;
    if (name == NULL) return NULL;
    for (i = 0; i < count; i++)
        if (strcmp(names[i], name) == 0) return procs[i];
    return NULL;
}

int FreeLibrary(void *module)
{
    (void)module;
    return 1;
}

/* The wizard's DllImports of TRW.dll. */
typedef int (*ShowHelpFn)(const char *, const char *);
typedef int (*UpsertTaxLineFn)(int, int, int, int, int, int, int, int, double);

int ShowHelp(const char *topic, const char *action)
{
    ShowHelpFn f = (ShowHelpFn)GetProcAddress(NULL, "ShowHelp");
    return f ? f(topic, action) : 0;
}

int UpsertTaxLine(int agency, int st_mm, int st_dd, int st_yyyy, int end_mm, int end_dd, int end_yyyy,
                  int taxLine, double amount)
{
    UpsertTaxLineFn f = (UpsertTaxLineFn)GetProcAddress(NULL, "UpsertTaxLine");
    return f ? f(agency, st_mm, st_dd, st_yyyy, end_mm, end_dd, end_yyyy, taxLine, amount) : 0;
}
