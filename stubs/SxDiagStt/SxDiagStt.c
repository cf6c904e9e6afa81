/*
 * Stand-in for SxDiagStt, the engineering tool's launcher of SxDiag (not rebuilt here). It is a
 * native program so that SxDiag finds it by its process name. It starts SxDiag under Mono as the
 * launcher does, with the arguments it was given (the communication ini, then the caller's window
 * handle) and spid<its own process id in hex>, and waits until SxDiag ends it. SXDIAG names
 * another program to start in SxDiag's place. Built by 017's build into stubs/SxDiagStt/bin.
 */
#include <libgen.h>
#include <stdio.h>
#include <stdlib.h>
#include <sys/wait.h>
#include <unistd.h>

int main(int argc, char **argv)
{
    char self[4096] = "", exe[4096], spid[32];
    const char *target = getenv("SXDIAG");
    if (!target) {
        ssize_t n = readlink("/proc/self/exe", self, sizeof self - 1);
        self[n > 0 ? n : 0] = 0;
        snprintf(exe, sizeof exe, "%s/../../../017_SxDiag/bin/Debug/net48/SxDiag.exe", dirname(self));
        target = exe;
    }
    snprintf(spid, sizeof spid, "spid%x", (unsigned)getpid());
    char **av = calloc(argc + 3, sizeof *av);
    av[0] = "mono";
    av[1] = (char *)target;
    for (int i = 1; i < argc; i++)
        av[i + 1] = argv[i];
    av[argc + 1] = spid;
    pid_t pid = fork();
    if (pid == 0) {
        execvp("mono", av);
        _exit(127);
    }
    int status = 0;
    waitpid(pid, &status, 0);
    return WIFEXITED(status) ? WEXITSTATUS(status) : 1;
}
