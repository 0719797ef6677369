/*
 * Stand-in for the native `rfe` library and the RF Explorer behind it, which cannot be had here.
 * It holds only the functions that the C# bindings call, and simulates RF Explorers WSUB1G+
 * (model 10) that sweep 112 points of noise near -105 dBm plus the signals that the environment
 * names:
 *   RFE_STUB_DEVICES  how many RF Explorers are attached (default 1; 0 = none)
 *   RFE_STUB_SIGNALS  comma-separated MHz:dBm pairs, e.g. 433.92:-40,470.5:-65
 * Serial port names and the driver check read the real system.
 */
#include <dirent.h>
#include <pthread.h>
#include <stdbool.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <sys/stat.h>
#include <time.h>
#include <unistd.h>

typedef enum {
    RESULT_SUCCESS = 0,
    RESULT_INCOMPATIBLE_FIRMWARE_ERROR = 1,
    RESULT_INVALID_INPUT_ERROR = 2,
    RESULT_INVALID_OPERATION_ERROR = 3,
    RESULT_IO_ERROR = 4,
    RESULT_NO_DATA = 5,
    RESULT_NULL_PTR_ERROR = 6,
    RESULT_TIMEOUT_ERROR = 7,
} Result;

typedef uint8_t SpectrumAnalyzerModel;

typedef struct {
    uint64_t start_hz, step_hz, stop_hz, center_hz, span_hz;
    int16_t min_amp_dbm, max_amp_dbm;
    uint16_t sweep_points;
    bool is_expansion_radio_module_active;
    uint8_t mode;
    uint64_t min_freq_hz, max_freq_hz, max_span_hz, rbw_hz;
    int8_t amp_offset_db;
    uint8_t calc_mode;
} SpectrumAnalyzerConfig;

typedef struct {
    float *amplitudes_dbm;
    uintptr_t len;
    int64_t timestamp;
} Sweep;

typedef struct {
    SpectrumAnalyzerModel model;
    bool is_expansion_radio_module;
} SpectrumAnalyzerRadioModule;

#define MHZ 1000000ULL
#define KHZ 1000ULL

static const struct ModelInfo {
    SpectrumAnalyzerModel model;
    const char *name;
    uint64_t min_freq_hz, max_freq_hz, min_span_hz, max_span_hz;
    bool is_plus, has_wifi;
} MODELS[] = {
    {0, "433M", 430 * MHZ, 440 * MHZ, 112 * KHZ, 10 * MHZ, false, false},
    {1, "868M", 860 * MHZ, 870 * MHZ, 112 * KHZ, 10 * MHZ, false, false},
    {2, "915M", 910 * MHZ, 920 * MHZ, 112 * KHZ, 10 * MHZ, false, false},
    {3, "WSUB1G", 240 * MHZ, 960 * MHZ, 112 * KHZ, 300 * MHZ, false, false},
    {4, "2.4G", 2350 * MHZ, 2550 * MHZ, 2 * MHZ, 85 * MHZ, false, true},
    {5, "WSUB3G", 15 * MHZ, 2700 * MHZ, 112 * KHZ, 600 * MHZ, false, true},
    {6, "6G", 4850 * MHZ, 6100 * MHZ, 2 * MHZ, 600 * MHZ, false, true},
    {10, "WSUB1G+", 50 * KHZ, 960 * MHZ, 100 * KHZ, 959950 * KHZ, true, false},
    {11, "Pro Audio", 15 * MHZ, 2700 * MHZ, 112 * KHZ, 600 * MHZ, true, false},
    {12, "2.4G+", 2350 * MHZ, 2550 * MHZ, 2 * MHZ, 85 * MHZ, true, true},
    {13, "4G+", 240 * MHZ, 4000 * MHZ, 2 * MHZ, 960 * MHZ, true, true},
    {14, "6G+", 240 * MHZ, 6100 * MHZ, 2 * MHZ, 960 * MHZ, true, true},
    {16, "MW5G 3GHz", 15 * MHZ, 3000 * MHZ, 112 * KHZ, 300 * MHZ, true, false},
    {17, "MW5G 4GHz", 15 * MHZ, 4000 * MHZ, 112 * KHZ, 300 * MHZ, true, false},
    {18, "MW5G 5GHz", 15 * MHZ, 5000 * MHZ, 112 * KHZ, 300 * MHZ, true, false},
    {19, "Unknown", 0, UINT64_MAX, 0, UINT64_MAX, false, false},
};
#define MODEL_COUNT (sizeof MODELS / sizeof MODELS[0])

/* The row of a model; a value outside the table is the Unknown row. */
static const struct ModelInfo *model_info(SpectrumAnalyzerModel model)
{
    for (size_t i = 0; i < MODEL_COUNT; i++)
        if (MODELS[i].model == model)
            return &MODELS[i];
    return &MODELS[MODEL_COUNT - 1];
}

#define SIMULATED_MODEL 10
#define SWEEP_POINTS 112
#define SWEEP_INTERVAL_MS 100
#define NOISE_FLOOR_DBM -105.0f

typedef struct SpectrumAnalyzer {
    pthread_mutex_t lock;
    uint64_t start_hz, stop_hz;
    int64_t next_sweep_ms;
    unsigned int seed;
} SpectrumAnalyzer;

typedef struct SpectrumAnalyzerList {
    uintptr_t len;
    SpectrumAnalyzer **items;
} SpectrumAnalyzerList;

static int64_t now_ms(void)
{
    struct timespec ts;
    clock_gettime(CLOCK_REALTIME, &ts);
    return (int64_t)ts.tv_sec * 1000 + ts.tv_nsec / 1000000;
}

static void sleep_ms(int64_t ms)
{
    if (ms > 0)
        usleep((useconds_t)(ms * 1000));
}

/* ---- Model table ---- */

Result rfe_spectrum_analyzer_model_name(SpectrumAnalyzerModel model, char *name_buf, uintptr_t len)
{
    if (name_buf == NULL)
        return RESULT_NULL_PTR_ERROR;
    const char *name = model_info(model)->name;
    if (strlen(name) + 1 > len)
        return RESULT_INVALID_INPUT_ERROR;
    strcpy(name_buf, name);
    return RESULT_SUCCESS;
}

bool rfe_spectrum_analyzer_model_is_plus_model(SpectrumAnalyzerModel model) { return model_info(model)->is_plus; }
bool rfe_spectrum_analyzer_model_has_wifi_analyzer(SpectrumAnalyzerModel model) { return model_info(model)->has_wifi; }
uint64_t rfe_spectrum_analyzer_model_min_freq_hz(SpectrumAnalyzerModel model) { return model_info(model)->min_freq_hz; }
uint64_t rfe_spectrum_analyzer_model_max_freq_hz(SpectrumAnalyzerModel model) { return model_info(model)->max_freq_hz; }
uint64_t rfe_spectrum_analyzer_model_min_span_hz(SpectrumAnalyzerModel model) { return model_info(model)->min_span_hz; }
uint64_t rfe_spectrum_analyzer_model_max_span_hz(SpectrumAnalyzerModel model) { return model_info(model)->max_span_hz; }

/* ---- Serial ports ---- */

bool rfe_serial_port_is_driver_installed(void)
{
    struct stat st;
    return stat("/sys/bus/usb-serial/drivers/cp210x", &st) == 0;
}

char **rfe_serial_port_port_names(uintptr_t *len)
{
    char **names = NULL;
    uintptr_t count = 0;
    DIR *dir = opendir("/dev");
    struct dirent *entry;
    while (dir != NULL && (entry = readdir(dir)) != NULL) {
        if (strncmp(entry->d_name, "ttyUSB", 6) != 0 && strncmp(entry->d_name, "ttyACM", 6) != 0)
            continue;
        names = realloc(names, (count + 1) * sizeof *names);
        names[count] = malloc(strlen(entry->d_name) + 6);
        sprintf(names[count], "/dev/%s", entry->d_name);
        count++;
    }
    if (dir != NULL)
        closedir(dir);
    *len = count;
    return names;
}

void rfe_serial_port_free_port_names(char **port_names_ptr, uintptr_t len)
{
    for (uintptr_t i = 0; i < len; i++)
        free(port_names_ptr[i]);
    free(port_names_ptr);
}

/* ---- Connecting ---- */

static SpectrumAnalyzer *simulated_rf_explorer(unsigned int index)
{
    SpectrumAnalyzer *rfe = calloc(1, sizeof *rfe);
    pthread_mutex_init(&rfe->lock, NULL);
    rfe->start_hz = 400 * MHZ;
    rfe->stop_hz = 500 * MHZ;
    rfe->next_sweep_ms = now_ms() + SWEEP_INTERVAL_MS;
    rfe->seed = (unsigned int)now_ms() + index;
    return rfe;
}

SpectrumAnalyzerList *rfe_spectrum_analyzer_connect_all(void)
{
    const char *devices = getenv("RFE_STUB_DEVICES");
    SpectrumAnalyzerList *list = calloc(1, sizeof *list);
    list->len = devices != NULL && *devices != '\0' ? strtoul(devices, NULL, 10) : 1;
    list->items = calloc(list->len, sizeof *list->items);
    for (uintptr_t i = 0; i < list->len; i++)
        list->items[i] = simulated_rf_explorer((unsigned int)i);
    return list;
}

uintptr_t rfe_spectrum_analyzer_list_len(const SpectrumAnalyzerList *list)
{
    return list == NULL ? 0 : list->len;
}

SpectrumAnalyzer *rfe_spectrum_analyzer_list_get(const SpectrumAnalyzerList *list, uintptr_t index)
{
    return list == NULL || index >= list->len ? NULL : list->items[index];
}

void rfe_spectrum_analyzer_free(SpectrumAnalyzer *rfe)
{
    if (rfe == NULL)
        return;
    pthread_mutex_destroy(&rfe->lock);
    free(rfe);
}

void rfe_spectrum_analyzer_list_free(SpectrumAnalyzerList *list)
{
    if (list == NULL)
        return;
    for (uintptr_t i = 0; i < list->len; i++)
        rfe_spectrum_analyzer_free(list->items[i]);
    free(list->items);
    free(list);
}

/* ---- Config and radio module ---- */

Result rfe_spectrum_analyzer_config(SpectrumAnalyzer *rfe, SpectrumAnalyzerConfig *config)
{
    if (rfe == NULL || config == NULL)
        return RESULT_NULL_PTR_ERROR;
    const struct ModelInfo *info = model_info(SIMULATED_MODEL);
    memset(config, 0, sizeof *config);
    pthread_mutex_lock(&rfe->lock);
    config->start_hz = rfe->start_hz;
    config->stop_hz = rfe->stop_hz;
    pthread_mutex_unlock(&rfe->lock);
    config->span_hz = config->stop_hz - config->start_hz;
    config->step_hz = config->span_hz / (SWEEP_POINTS - 1);
    config->center_hz = config->start_hz + config->span_hz / 2;
    config->min_amp_dbm = -120;
    config->max_amp_dbm = 0;
    config->sweep_points = SWEEP_POINTS;
    config->min_freq_hz = info->min_freq_hz;
    config->max_freq_hz = info->max_freq_hz;
    config->max_span_hz = info->max_span_hz;
    return RESULT_SUCCESS;
}

Result rfe_spectrum_analyzer_active_radio_module(SpectrumAnalyzer *rfe, SpectrumAnalyzerRadioModule *radio_module)
{
    if (rfe == NULL || radio_module == NULL)
        return RESULT_NULL_PTR_ERROR;
    radio_module->model = SIMULATED_MODEL;
    radio_module->is_expansion_radio_module = false;
    return RESULT_SUCCESS;
}

Result rfe_spectrum_analyzer_set_start_stop(SpectrumAnalyzer *rfe, uint64_t start_hz, uint64_t stop_hz)
{
    if (rfe == NULL)
        return RESULT_NULL_PTR_ERROR;
    const struct ModelInfo *info = model_info(SIMULATED_MODEL);
    if (start_hz >= stop_hz || start_hz < info->min_freq_hz || stop_hz > info->max_freq_hz
        || stop_hz - start_hz < info->min_span_hz || stop_hz - start_hz > info->max_span_hz)
        return RESULT_INVALID_INPUT_ERROR;
    pthread_mutex_lock(&rfe->lock);
    rfe->start_hz = start_hz;
    rfe->stop_hz = stop_hz;
    pthread_mutex_unlock(&rfe->lock);
    return RESULT_SUCCESS;
}

/* ---- Sweeps ---- */

/* One sweep of the current range: jittered noise, and each RFE_STUB_SIGNALS signal at its point. */
static void compute_sweep(SpectrumAnalyzer *rfe, float *amplitudes)
{
    uint64_t start_hz = rfe->start_hz, stop_hz = rfe->stop_hz;
    double step_hz = (double)(stop_hz - start_hz) / (SWEEP_POINTS - 1);
    for (int i = 0; i < SWEEP_POINTS; i++)
        amplitudes[i] = NOISE_FLOOR_DBM + (float)(rand_r(&rfe->seed) % 400) / 100.0f - 2.0f;

    const char *signals = getenv("RFE_STUB_SIGNALS");
    while (signals != NULL && *signals != '\0') {
        double mhz, dbm;
        if (sscanf(signals, "%lf:%lf", &mhz, &dbm) == 2) {
            double hz = mhz * MHZ;
            if (hz >= (double)start_hz && hz <= (double)stop_hz) {
                int point = (int)((hz - (double)start_hz) / step_hz + 0.5);
                if ((float)dbm > amplitudes[point])
                    amplitudes[point] = (float)dbm;
            }
        }
        signals = strchr(signals, ',');
        if (signals != NULL)
            signals++;
    }
}

Result rfe_spectrum_analyzer_wait_for_next_sweep_with_timeout(SpectrumAnalyzer *rfe, uint64_t timeout_secs, Sweep *sweep)
{
    if (rfe == NULL || sweep == NULL)
        return RESULT_NULL_PTR_ERROR;
    int64_t now = now_ms();
    pthread_mutex_lock(&rfe->lock);
    int64_t due = rfe->next_sweep_ms > now ? rfe->next_sweep_ms : now;
    bool in_time = due - now <= (int64_t)timeout_secs * 1000;
    if (in_time)
        rfe->next_sweep_ms = due + SWEEP_INTERVAL_MS;
    pthread_mutex_unlock(&rfe->lock);
    if (!in_time) {
        sleep_ms((int64_t)timeout_secs * 1000);
        return RESULT_TIMEOUT_ERROR;
    }
    sleep_ms(due - now);

    sweep->amplitudes_dbm = malloc(SWEEP_POINTS * sizeof(float));
    sweep->len = SWEEP_POINTS;
    pthread_mutex_lock(&rfe->lock);
    compute_sweep(rfe, sweep->amplitudes_dbm);
    pthread_mutex_unlock(&rfe->lock);
    sweep->timestamp = now_ms();
    return RESULT_SUCCESS;
}

Result rfe_spectrum_analyzer_sweep_free(Sweep sweep)
{
    free(sweep.amplitudes_dbm);
    return RESULT_SUCCESS;
}
