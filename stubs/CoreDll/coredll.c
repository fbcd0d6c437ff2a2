/*
 * Stand-in for CoreDll.dll, the Windows CE system library, with the calls SyriNex makes:
 * CreateProcess starts a program found on PATH, CloseHandle accepts its handles (the stand-in
 * holds none), SystemIdleTimerReset only logs the reset.
 * Built by src/SyriNex/SyriNex.csproj with gcc; Mono finds it through SyriNex.dll.config.
 */
#include <errno.h>
#include <spawn.h>
#include <stdio.h>
#include <sys/types.h>

extern char **environ;

/* The PROCESS_INFORMATION layout that SyriNex.Misc.ProcessInfo marshals. */
typedef struct {
	void *hProcess;
	void *hThread;
	int ProcessId;
	int ThreadId;
} ProcessInfo;

static int intLastError = 0;

/* Starts imageName with cmdLine as its one argument; returns 0 on failure, else 1. */
int CreateProcess(const char *imageName, const char *cmdLine, void *lpProcessAttributes, void *lpThreadAttributes,
	int boolInheritHandles, int dwCreationFlags, void *lpEnvironment, void *lpszCurrentDir, unsigned char *si, ProcessInfo *pi)
{
	pid_t pid;
	char *argv[3] = { (char *)imageName, (char *)cmdLine, NULL };
	int intResult = posix_spawnp(&pid, imageName, NULL, NULL, argv, environ);

	if (intResult != 0) {
		intLastError = intResult;
		errno = intResult;
		return 0;
	}
	if (pi != NULL) {
		pi->ProcessId = (int)pid;
		pi->ThreadId = (int)pid;
	}
	return 1;
}

int CloseHandle(void *hObject)
{
	return 1;
}

int GetLastError(void)
{
	return intLastError;
}

void SystemIdleTimerReset(void)
{
	fprintf(stderr, "CoreDll stand-in: SystemIdleTimerReset\n");
}
