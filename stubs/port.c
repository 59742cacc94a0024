/* Stand-in for PORT.DLL (a Windows DLL) and the stereo DAC board on the COM port, for Linux and
 * Mono. It is not the real DLL: it holds only the functions Cla_SPI calls and plays a port with
 * the board on it. stubs/port.targets builds it as libport.so beside each assembly that loads
 * "port.dll".
 * - OPENCOM("NAME:115200,n,8,1") answers 1 when NAME exists as a file, else 0; lines start low.
 * - The board's wiring: DCD reads DTR (MOSI), DSR reads RTS (SCK), CTS reads TXD (RSTi).
 * - The board's DAC: while TXD is low each rising RTS edge shifts in the DTR bit; TXD's rising
 *   edge latches the last 16 bits when 16 or more came in, for the channel bit 15 names.
 * - With DAC_TRACE naming a file when the port opens, each latched word appends "L 700" or
 *   "R 511" (channel and value) to it. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

static int i_open, i_txd, i_dtr, i_rts;
static unsigned int u_bits, u_count;
static int ai_dac[2];
static FILE *f_trace;

void CLOSECOM(void)
{
    if (f_trace) fclose(f_trace);
    f_trace = NULL;
    i_open = 0;
}

int OPENCOM(const char *s_open)
{
    char s_name[256];
    size_t n = strcspn(s_open, ":");
    const char *s_trace = getenv("DAC_TRACE");

    if (n >= sizeof s_name) return 0;
    memcpy(s_name, s_open, n);
    s_name[n] = 0;
    if (access(s_name, F_OK) != 0) return 0;

    CLOSECOM();
    i_open = 1;
    i_txd = i_dtr = i_rts = 0;
    u_bits = u_count = 0;
    if (s_trace && *s_trace) f_trace = fopen(s_trace, "a");
    return 1;
}

void TXD(int i_bit)
{
    if (!i_open) return;
    i_bit = i_bit != 0;
    if (i_txd && !i_bit) u_bits = u_count = 0;
    if (!i_txd && i_bit && u_count >= 16)
    {
        int i_ch = (u_bits >> 15) & 1;
        ai_dac[i_ch] = (u_bits >> 2) & 0x3FF;
        if (f_trace)
        {
            fprintf(f_trace, "%c %d\n", i_ch ? 'R' : 'L', ai_dac[i_ch]);
            fflush(f_trace);
        }
    }
    i_txd = i_bit;
}

void DTR(int i_bit)
{
    if (i_open) i_dtr = i_bit != 0;
}

void RTS(int i_bit)
{
    if (!i_open) return;
    i_bit = i_bit != 0;
    if (!i_rts && i_bit && !i_txd)
    {
        u_bits = ((u_bits << 1) | i_dtr) & 0xFFFF;
        u_count++;
    }
    i_rts = i_bit;
}

int CTS(void) { return i_open && i_txd; }
int DSR(void) { return i_open && i_rts; }
int DCD(void) { return i_open && i_dtr; }
