/*
 * Stand-in for the loader's part under Mono on Linux (README): Magick.NET's native library carries
 * its own GLib, cairo, fontconfig and zlib, and Mono opens native libraries into the global symbol
 * scope, so the copies clash with those of libgdiplus (System.Drawing). Preloaded before Mono
 * starts, this opens libgdiplus first and then Magick.NET's native (MAGICK_NATIVE) bound to its own
 * symbols; Mono's later load of either finds it already open.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>

__attribute__((constructor)) static void preload_magick(void)
{
    const char *magick = getenv("MAGICK_NATIVE");
    if (!dlopen("libgdiplus.so.0", RTLD_NOW | RTLD_GLOBAL))
        fprintf(stderr, "magick-preload: %s\n", dlerror());
    if (magick && !dlopen(magick, RTLD_NOW | RTLD_LOCAL | RTLD_DEEPBIND))
        fprintf(stderr, "magick-preload: %s\n", dlerror());
}
