/*
 * Replacement for the native RallatoUtils.dll of the practice program, built into
 * libRallatoUtils.so. It appends text to a patient's note or to a guarantor's account note, the
 * PatientNote / GuarantorNote fields of that patient's row in PatientRecord.xml of the data folder
 * ($RALLATO_DATA, else ./data), taking the same table lock file as the store. It also holds a no-op
 * entry for user32's ShowScrollBar, which Mono lacks (mapped in Rallato.Questionnaire.dll.config).
 */
#include <errno.h>
#include <fcntl.h>
#include <signal.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/types.h>
#include <unistd.h>

static void data_path(char *out, size_t n, const char *file)
{
	const char *dir = getenv("RALLATO_DATA");
	snprintf(out, n, "%s/%s", (dir && *dir) ? dir : "./data", file);
}

/* The table lock of the store: a file created only when none exists; a dead owner's lock is taken over. */
static int lock_table(const char *lockfile)
{
	for (int i = 0; i < 500; i++) {
		int fd = open(lockfile, O_WRONLY | O_CREAT | O_EXCL, 0644);
		if (fd >= 0) {
			dprintf(fd, "%d", (int)getpid());
			close(fd);
			return 1;
		}
		FILE *f = fopen(lockfile, "r");
		int pid = 0;
		if (f) { if (fscanf(f, "%d", &pid) != 1) pid = 0; fclose(f); }
		if (pid > 0 && kill(pid, 0) != 0 && errno == ESRCH) { unlink(lockfile); continue; }
		usleep(10000);
	}
	return 0;
}

static char *read_all(const char *path, long *len)
{
	FILE *f = fopen(path, "rb");
	if (!f) return NULL;
	fseek(f, 0, SEEK_END);
	*len = ftell(f);
	fseek(f, 0, SEEK_SET);
	char *buf = malloc(*len + 1);
	if (buf && fread(buf, 1, *len, f) != (size_t)*len) { free(buf); buf = NULL; }
	fclose(f);
	if (buf) buf[*len] = 0;
	return buf;
}

/* Text as an XML attribute value. */
static char *escape(const char *s)
{
	char *out = malloc(strlen(s) * 6 + 1), *o = out;
	for (; *s; s++) {
		switch (*s) {
		case '&': o += sprintf(o, "&amp;"); break;
		case '<': o += sprintf(o, "&lt;"); break;
		case '>': o += sprintf(o, "&gt;"); break;
		case '"': o += sprintf(o, "&quot;"); break;
		case '\'': o += sprintf(o, "&apos;"); break;
		case '\r': o += sprintf(o, "&#xD;"); break;
		case '\n': o += sprintf(o, "&#xA;"); break;
		case '\t': o += sprintf(o, "&#x9;"); break;
		default: *o++ = *s;
		}
	}
	*o = 0;
	return out;
}

/* Start of the value of attribute `name` within the tag [tag, end), or NULL; *quote gets its quote character. */
static char *find_attr(char *tag, char *end, const char *name, char *quote)
{
	size_t n = strlen(name);
	for (char *p = tag; p + n + 2 < end; p++) {
		if ((p[-1] == ' ' || p[-1] == '\t' || p[-1] == '\n' || p[-1] == '\r') && strncmp(p, name, n) == 0) {
			char *q = p + n;
			while (*q == ' ') q++;
			if (*q != '=') continue;
			q++;
			while (*q == ' ') q++;
			if (*q == '"' || *q == '\'') { *quote = *q; return q + 1; }
		}
	}
	return NULL;
}

/* Appends `text` to attribute `field` of the PatientRecord row whose PatientId is `id`; returns id, or 0 when it could not. */
static long append_to_field(int id, const char *field, const char *text)
{
	char path[4096], lockfile[4096], tmp[4200];
	data_path(path, sizeof path, "PatientRecord.xml");
	data_path(lockfile, sizeof lockfile, "PatientRecord.table.lck");
	if (!text || !lock_table(lockfile)) return 0;
	long result = 0, len;
	char *doc = read_all(path, &len);
	char *esc = escape(text);
	for (char *row = doc ? strstr(doc, "<Row") : NULL; row; row = strstr(row + 4, "<Row")) {
		char *end = strchr(row, '>'), quote;
		if (!end) break;
		char *v = find_attr(row, end, "PatientId", &quote);
		if (!v || atoi(v) != id || v[strspn(v, "0123456789")] != quote) continue;
		char *at = find_attr(row, end, field, &quote), *ins;
		char *add = malloc(strlen(esc) + strlen(field) + 8);
		if (at) {
			ins = strchr(at, quote);
			strcpy(add, esc);
		} else {
			ins = (end > row && end[-1] == '/') ? end - 1 : end;
			sprintf(add, " %s=\"%s\"", field, esc);
		}
		snprintf(tmp, sizeof tmp, "%s.tmp", path);
		FILE *f = fopen(tmp, "wb");
		if (f) {
			fwrite(doc, 1, ins - doc, f);
			fputs(add, f);
			fputs(ins, f);
			if (fclose(f) == 0 && rename(tmp, path) == 0) result = id;
		}
		free(add);
		break;
	}
	free(esc);
	free(doc);
	unlink(lockfile);
	return result;
}

long DTXUTIL_LB_AppendToPatientNote(void *hWnd, int lNoteID, const char *szAppendToEnd)
{
	return append_to_field(lNoteID, "PatientNote", szAppendToEnd);
}

int DTXUTIL_AppendToGuarAccountNote(void *hWnd, int lGuarPatId, const char *szAppendToEnd)
{
	return (int)append_to_field(lGuarPatId, "GuarantorNote", szAppendToEnd);
}

/* user32's ShowScrollBar, which Mono lacks: scroll bars are left to Mono's own controls. */
int ShowScrollBar(void *hWnd, int wBar, int bShow)
{
	return 1;
}
