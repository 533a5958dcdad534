/* Stand-in for the Win32 calls that the project imports in src/Borland/Vcl/Units (ShellExecute from
 * shell32, DeleteFile from kernel32, GetDC and ReleaseDC from user32, BitBlt from gdi32). Mono finds
 * them through the <dllmap> entries of SolnoRia.exe.config. Strings arrive as UTF-8. */
#include <errno.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sys/wait.h>
#include <unistd.h>

static int on_path(const char *program)
{
	const char *path = getenv("PATH");
	char dir[4096];
	while (path && *path) {
		size_t n = strcspn(path, ":");
		if (n > 0 && n + strlen(program) + 2 < sizeof dir) {
			snprintf(dir, sizeof dir, "%.*s/%s", (int)n, path, program);
			if (access(dir, X_OK) == 0)
				return 1;
		}
		path += n + (path[n] == ':');
	}
	return 0;
}

/* A Windows program called with an argument (the browser with a site) stands for that argument. */
static const char *target(const char *file, const char *parameters)
{
	size_t n = strlen(file);
	if (n > 4 && strcasecmp(file + n - 4, ".exe") == 0)
		return parameters && *parameters ? parameters : NULL;
	return file;
}

/* Win32 returns a value above 32 on success and an error code up to 32 (2: not found) otherwise. */
int ShellExecute(unsigned hwnd, const char *operation, const char *file, const char *parameters, const char *directory, int show)
{
	const char *what = file ? target(file, parameters) : NULL;
	pid_t pid;
	printf("ShellExecute %s %s %s\n", operation ? operation : "", file ? file : "", parameters ? parameters : "");
	fflush(stdout);
	if (!what || !on_path("xdg-open"))
		return 2;
	/* Started through a child that exits at once: the opened program is not Mono's child and leaves no zombie. */
	pid = fork();
	if (pid == 0) {
		if (fork() == 0) {
			setsid();
			if (directory && *directory && chdir(directory) != 0)
				_exit(127);
			execlp("xdg-open", "xdg-open", what, (char *)NULL);
			_exit(127);
		}
		_exit(0);
	}
	if (pid < 0)
		return 8;
	while (waitpid(pid, NULL, 0) < 0 && errno == EINTR)
		;
	return 42;
}

/* Nonzero on success; errno is left for Marshal.GetLastWin32Error. */
int DeleteFile(const char *name)
{
	return unlink(name) == 0;
}

/* The screen device: a handle that is never 0, and copies from it that succeed without pixels. */
unsigned GetDC(unsigned hwnd)
{
	return 1;
}

int ReleaseDC(unsigned hwnd, unsigned hdc)
{
	return 1;
}

int BitBlt(unsigned dest, int x, int y, int width, int height, unsigned src, int xsrc, int ysrc, unsigned rop)
{
	return 1;
}
