/*
 * Stand-in for the Windows service control manager (advapi32.dll), built where there is no
 * Windows. It exports only what ServiceTools.ServiceInstaller imports and keeps the services it
 * is given in services.txt beside this library, one a line: name, display name, binary path,
 * start type and state, separated by tabs. Starting a service marks it running; no binary is run.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <errno.h>
#include <libgen.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define ERROR_SERVICE_ALREADY_RUNNING 1056
#define ERROR_SERVICE_DOES_NOT_EXIST 1060
#define ERROR_SERVICE_EXISTS 1073
#define MAX_SERVICES 64
#define FIELD 512

typedef struct {
    char name[FIELD], display_name[FIELD], binary_path[FIELD], state[16];
    unsigned int start_type;
} service;

static int manager;
static service services[MAX_SERVICES];
static int service_count;

static void services_file(char *path)
{
    Dl_info info;
    char library[FIELD];
    dladdr((void *)services_file, &info);
    snprintf(library, sizeof library, "%s", info.dli_fname);
    snprintf(path, FIELD, "%s/services.txt", dirname(library));
}

static void load(void)
{
    char path[FIELD], line[4 * FIELD];
    FILE *file;
    services_file(path);
    service_count = 0;
    if ((file = fopen(path, "r")) == NULL)
        return;
    while (service_count < MAX_SERVICES && fgets(line, sizeof line, file)) {
        service *s = &services[service_count];
        if (sscanf(line, "%511[^\t]\t%511[^\t]\t%511[^\t]\t%u\t%15[^\n]", s->name, s->display_name, s->binary_path, &s->start_type, s->state) == 5)
            service_count++;
    }
    fclose(file);
}

static void save(void)
{
    char path[FIELD];
    FILE *file;
    services_file(path);
    if ((file = fopen(path, "w")) == NULL)
        return;
    for (int i = 0; i < service_count; i++)
        fprintf(file, "%s\t%s\t%s\t%u\t%s\n", services[i].name, services[i].display_name, services[i].binary_path, services[i].start_type, services[i].state);
    fclose(file);
}

static service *find(const char *name)
{
    load();
    for (int i = 0; i < service_count; i++)
        if (strcmp(services[i].name, name) == 0)
            return &services[i];
    return NULL;
}

/* A service handle is a copy of the service's name; the manager's is the address of manager. */
void *OpenSCManagerA(const char *machine_name, const char *database_name, unsigned int desired_access)
{
    return &manager;
}

void *OpenServiceA(void *manager_handle, const char *service_name, unsigned int desired_access)
{
    if (find(service_name) == NULL) {
        errno = ERROR_SERVICE_DOES_NOT_EXIST;
        return NULL;
    }
    return strdup(service_name);
}

void *CreateServiceA(void *manager_handle, const char *service_name, const char *display_name, unsigned int desired_access,
                     unsigned int service_type, unsigned int start_type, unsigned int error_control, const char *binary_path_name,
                     const char *load_order_group, void *tag_id, const char *dependencies, const char *service_start_name,
                     const char *password)
{
    if (find(service_name) != NULL || service_count == MAX_SERVICES) {
        errno = ERROR_SERVICE_EXISTS;
        return NULL;
    }
    service *s = &services[service_count++];
    snprintf(s->name, FIELD, "%s", service_name);
    snprintf(s->display_name, FIELD, "%s", display_name);
    snprintf(s->binary_path, FIELD, "%s", binary_path_name);
    s->start_type = start_type;
    strcpy(s->state, "stopped");
    save();
    return strdup(service_name);
}

int StartServiceA(void *service_handle, unsigned int argument_count, const char **arguments)
{
    service *s = find((const char *)service_handle);
    if (s == NULL) {
        errno = ERROR_SERVICE_DOES_NOT_EXIST;
        return 0;
    }
    if (strcmp(s->state, "running") == 0) {
        errno = ERROR_SERVICE_ALREADY_RUNNING;
        return 0;
    }
    strcpy(s->state, "running");
    save();
    return 1;
}

int CloseServiceHandle(void *handle)
{
    if (handle != &manager)
        free(handle);
    return 1;
}
