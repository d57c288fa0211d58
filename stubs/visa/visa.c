/*
 * Stand-in for the VISA I/O library (visa32), which drives real instruments and can't be had here.
 * It exports only the calls that VALMEDOR's Module makes. The instruments it knows are listed in
 * instruments.txt beside this library, one a line: the address, then the reply to *IDN?.
 * Only those addresses open; any other fails as a missing device does.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>

#define VI_SUCCESS 0
#define VI_ERROR_RSRC_NFOUND ((int)0xBFFF0011)
#define VI_ERROR_TMO ((int)0xBFFF0015)
#define VI_ERROR_INV_OBJECT ((int)0xBFFF000E)
#define DEFAULT_RM 1
#define MAX_SESSIONS 64

static struct { int open; int queried; char reply[256]; } sessions[MAX_SESSIONS];

/* Looks the address up in the list beside the library; copies its reply into reply. */
static int find_instrument(const char *address, char *reply, size_t size)
{
	Dl_info info;
	char path[4096], line[512];
	if (!dladdr((void *)find_instrument, &info) || strlen(info.dli_fname) >= sizeof path - 32)
		return 0;
	strcpy(path, info.dli_fname);
	char *slash = strrchr(path, '/');
	strcpy(slash ? slash + 1 : path, "instruments.txt");
	FILE *f = fopen(path, "r");
	if (!f)
		return 0;
	int found = 0;
	while (!found && fgets(line, sizeof line, f)) {
		line[strcspn(line, "\r\n")] = 0;
		size_t len = strcspn(line, " \t");
		if (len == 0 || len != strlen(address) || strncmp(line, address, len) != 0)
			continue;
		const char *rest = line + len + strspn(line + len, " \t");
		snprintf(reply, size, "%s", rest);
		found = 1;
	}
	fclose(f);
	return found;
}

int viOpenDefaultRM(unsigned int *rm)
{
	*rm = DEFAULT_RM;
	return VI_SUCCESS;
}

int viOpen(unsigned int rm, const char *address, unsigned int mode, unsigned int timeout, unsigned int *vi)
{
	char reply[256];
	if (rm != DEFAULT_RM)
		return VI_ERROR_INV_OBJECT;
	if (!find_instrument(address, reply, sizeof reply))
		return VI_ERROR_RSRC_NFOUND;
	for (unsigned int k = DEFAULT_RM + 1; k < MAX_SESSIONS; k++) {
		if (!sessions[k].open) {
			sessions[k].open = 1;
			sessions[k].queried = 0;
			strcpy(sessions[k].reply, reply);
			*vi = k;
			return VI_SUCCESS;
		}
	}
	return VI_ERROR_RSRC_NFOUND;
}

static int valid(unsigned int vi)
{
	return vi > DEFAULT_RM && vi < MAX_SESSIONS && sessions[vi].open;
}

int viSetAttribute(unsigned int vi, unsigned int attribute, unsigned int value)
{
	return valid(vi) || vi == DEFAULT_RM ? VI_SUCCESS : VI_ERROR_INV_OBJECT;
}

int viClose(unsigned int vi)
{
	if (vi == DEFAULT_RM)
		return VI_SUCCESS;
	if (!valid(vi))
		return VI_ERROR_INV_OBJECT;
	sessions[vi].open = 0;
	return VI_SUCCESS;
}

/* Only *IDN? is understood; its reply waits for the next read. */
int viWrite(unsigned int vi, const unsigned char *buffer, unsigned int count, unsigned int *written)
{
	if (!valid(vi))
		return VI_ERROR_INV_OBJECT;
	sessions[vi].queried = count >= 5 && strncmp((const char *)buffer, "*IDN?", 5) == 0;
	*written = count;
	return VI_SUCCESS;
}

int viRead(unsigned int vi, unsigned char *buffer, unsigned int count, unsigned int *read)
{
	if (!valid(vi))
		return VI_ERROR_INV_OBJECT;
	if (!sessions[vi].queried)
		return VI_ERROR_TMO;
	sessions[vi].queried = 0;
	*read = (unsigned int)snprintf((char *)buffer, count, "%s\n", sessions[vi].reply);
	if (*read >= count)
		*read = count - 1;
	return VI_SUCCESS;
}
