/* Stand-in for HardwareID.dll (native, called by src/SelmeVia/HardwareID.cs): written from that file's imports;
   computes an ID of this machine from /etc/machine-id, the root disk and, on request, NIC, CPU and BIOS data. */
#include <dirent.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>

#if defined(__i386__)
#define HWID_STDCALL __attribute__((stdcall))
#else
#define HWID_STDCALL
#endif

static char app_name[256];
/* Kept as given; this stand-in has no licence of its own to check. */
static char license_key[256];

void SetAppName(const char *app)
{
    snprintf(app_name, sizeof app_name, "%s", app ? app : "");
}

void SetLicenseKey(const char *key)
{
    snprintf(license_key, sizeof license_key, "%s", key ? key : "");
}

/* First line of a file without the line end, or "" when it can't be read. */
static void read_line(const char *path, char *buf, size_t size)
{
    FILE *f = fopen(path, "r");
    buf[0] = 0;
    if (f) {
        if (!fgets(buf, (int)size, f))
            buf[0] = 0;
        fclose(f);
    }
    buf[strcspn(buf, "\r\n")] = 0;
}

/* FNV-1a over the text and a separator. */
static unsigned long long hash_add(unsigned long long h, const char *s)
{
    for (; *s; s++) {
        h ^= (unsigned char)*s;
        h *= 1099511628211ULL;
    }
    h ^= '|';
    return h * 1099511628211ULL;
}

/* Serial of the disk holding "/" (of its parent disk for a partition), else its device number. */
static void disk_id(char *buf, size_t size)
{
    static const char *names[] = { "serial", "device/serial", "../serial", "../device/serial", "wwid", "device/wwid" };
    char path[512];
    struct stat st;
    size_t i;
    buf[0] = 0;
    if (stat("/", &st) != 0)
        return;
    for (i = 0; i < sizeof names / sizeof names[0] && !buf[0]; i++) {
        snprintf(path, sizeof path, "/sys/dev/block/%u:%u/%s", major(st.st_dev), minor(st.st_dev), names[i]);
        read_line(path, buf, size);
    }
    if (!buf[0])
        snprintf(buf, size, "%u:%u", major(st.st_dev), minor(st.st_dev));
}

/* MAC address of the first network interface (by name) that sits on a device. */
static void nic_id(char *buf, size_t size)
{
    struct dirent **list;
    char path[512];
    struct stat st;
    int n = scandir("/sys/class/net", &list, NULL, alphasort), i;
    buf[0] = 0;
    for (i = 0; i < n; i++) {
        snprintf(path, sizeof path, "/sys/class/net/%s/device", list[i]->d_name);
        if (!buf[0] && stat(path, &st) == 0) {
            snprintf(path, sizeof path, "/sys/class/net/%s/address", list[i]->d_name);
            read_line(path, buf, size);
        }
        free(list[i]);
    }
    if (n >= 0)
        free(list);
}

/* The "vendor_id" and "model name" lines of /proc/cpuinfo. */
static unsigned long long add_cpu(unsigned long long h)
{
    char line[512];
    int found = 0;
    FILE *f = fopen("/proc/cpuinfo", "r");
    if (!f)
        return h;
    while (found < 2 && fgets(line, sizeof line, f)) {
        if (!strncmp(line, "vendor_id", 9) || !strncmp(line, "model name", 10)) {
            line[strcspn(line, "\r\n")] = 0;
            h = hash_add(h, line);
            found++;
        }
    }
    fclose(f);
    return h;
}

/* The identity written as "XXXX-XXXX-XXXX-XXXX"; returns its length, 0 when lpHWID is too small. */
HWID_STDCALL int GetHardwareId(int HDD, int NIC, int CPU, int BIOS, char *lpHWID, int nMaxCount)
{
    static const char *bios[] = { "bios_vendor", "bios_version", "sys_vendor", "product_name", "board_name" };
    char buf[512], path[256];
    unsigned long long h = 14695981039346656037ULL;
    size_t i;

    if (!lpHWID || nMaxCount < 20)
        return 0;
    h = hash_add(h, app_name);
    read_line("/etc/machine-id", buf, sizeof buf);
    if (!buf[0])
        read_line("/var/lib/dbus/machine-id", buf, sizeof buf);
    h = hash_add(h, buf);
    if (HDD) {
        disk_id(buf, sizeof buf);
        h = hash_add(h, buf);
    }
    if (NIC) {
        nic_id(buf, sizeof buf);
        h = hash_add(h, buf);
    }
    if (CPU)
        h = add_cpu(h);
    if (BIOS) {
        for (i = 0; i < sizeof bios / sizeof bios[0]; i++) {
            snprintf(path, sizeof path, "/sys/class/dmi/id/%s", bios[i]);
            read_line(path, buf, sizeof buf);
            h = hash_add(h, buf);
        }
    }
    snprintf(lpHWID, (size_t)nMaxCount, "%04llX-%04llX-%04llX-%04llX",
             (h >> 48) & 0xFFFF, (h >> 32) & 0xFFFF, (h >> 16) & 0xFFFF, h & 0xFFFF);
    return 19;
}
