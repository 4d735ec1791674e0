/*
 * Stand-in for the one kernel32 call the program makes (FileUtils.CreateFile, README), built as
 * "kernel32.dll" beside the program so that Mono finds it. It opens the file for reading and hands
 * back the descriptor, which Mono's SafeFileHandle closes; -1 (INVALID_HANDLE_VALUE) when the file
 * cannot be opened. Linux has no share modes, so a file another program is writing is not refused.
 */
#include <fcntl.h>
#include <stdint.h>

intptr_t CreateFile(const char *name, uint32_t access, uint32_t share, void *security,
                    uint32_t disposition, uint32_t flags, void *template_file)
{
    return open(name, O_RDONLY | O_CLOEXEC);
}
