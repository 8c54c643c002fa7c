/* Stand-in for Verify.dll, the maker's native library that src/Library.cs calls with
 * [DllImport("Verify.dll")]: a USB-dongle licence check and the PV-curve routines. Mono loads it
 * as libVerify.so from the program's folder (the BuildNative target of src/MPPT.csproj builds it).
 *
 * No dongle is ever present: Initialize and Calculator always fail with
 * "Can not find the USB dongle.", so the Connect window takes its 30-day trial path.
 *
 * The curves use the exponential model of EN 50530 for every rule. Coefficient sets:
 *   Rule 1 EN 50530 and Rule 3 NB/T 32004: Material 1 cSi, 2 TF (the EN 50530 sets).
 *   Rule 2 SANDIA: Material 1 TF = the TF set, 2 SCMC = the cSi set,
 *                  3 HEC = FF_V 0.85, FF_I 0.93 with the other coefficients of the cSi set.
 */
#include <math.h>
#include <string.h>

#define BK_DLL_CANCESS_FAIL -1          /* MPPTerror.BK_DLL_CANCESS_FAIL */
#define CURVE_POINTS 1024               /* Library.GetCurveDataByRegulationAndMaterial's buffers */
#define MAX_GROUPS 32
#define BYPASS_DROP 0.5                 /* forward voltage of a module's bypass diode, V */

typedef struct
{
    double ffv, ffi;                    /* FF_V = Vmp/Voc, FF_I = Imp/Isc at STC */
    double alpha, beta;                 /* temperature coefficients of Isc and Voc, 1/K */
    double cg, cv, cr;                  /* irradiance dependence of Voc: C_G W/m², C_V, C_R m²/W */
} Coeff;

static const Coeff CSI = { 0.8, 0.9, 0.0004, -0.004, 2.514e-3, 8.593e-2, 1.088e-4 };
static const Coeff TF = { 0.72, 0.8, 0.0002, -0.002, 1.252e-3, 8.419e-2, 1.476e-4 };
static const Coeff HEC = { 0.85, 0.93, 0.0004, -0.004, 2.514e-3, 8.593e-2, 1.088e-4 };

static const char NO_DONGLE[] = "Can not find the USB dongle.";

int Initialize(char *errMsg)
{
    strcpy(errMsg, NO_DONGLE);
    return BK_DLL_CANCESS_FAIL;
}

int Calculator(int num1, int num2, int num3, int num4, int num5, char *errMsg)
{
    strcpy(errMsg, NO_DONGLE);
    return BK_DLL_CANCESS_FAIL;
}

/* Irradiance dependence of Voc: C_V·ln(G/C_G + 1) − C_R·G, about 1 at 1000 W/m². */
static double voc_irradiance(const Coeff *c, double G)
{
    return c->cv * log(G / c->cg + 1) - c->cr * G;
}

/* I/Isc at V/Voc = x: 1 − C_AQ1·(exp(x/C_AQ2) − 1), clamped at 0. */
static double curr_frac(double ffv, double ffi, double x)
{
    double aq2 = (ffv - 1) / log(1 - ffi);
    double aq1 = (1 - ffi) * exp(-ffv / aq2);
    double y = 1 - aq1 * (exp(x / aq2) - 1);
    return y > 0 ? y : 0;
}

/* The inverse, V/Voc at I/Isc = y for 0 <= y <= 1. At y = 0 it is a hair above 1, since the
 * model leaves C_AQ1·Isc flowing at Voc. */
static double volt_frac(double ffv, double ffi, double y)
{
    double aq2 = (ffv - 1) / log(1 - ffi);
    double aq1 = (1 - ffi) * exp(-ffv / aq2);
    return aq2 * log(1 + (1 - y) / aq1);
}

/* Fills 1024 points from 0 V to Voc(G,T) of the curve whose MPP at STC is (Vmp, Pmp). G is in
 * W/m², T the module temperature in °C. Without light (Voc or Isc not positive) the buffers stay
 * zero and 0 is returned. */
int CalPVCurve(int Rule, int Material, double Vmp, double Pmp, double G, double T, double *Volt, double *Curr)
{
    const Coeff *c = NULL;
    double voc, isc;
    int i;

    if (Rule == 1 || Rule == 3)
        c = Material == 1 ? &CSI : Material == 2 ? &TF : NULL;
    else if (Rule == 2)
        c = Material == 1 ? &TF : Material == 2 ? &CSI : Material == 3 ? &HEC : NULL;
    memset(Volt, 0, CURVE_POINTS * sizeof(double));
    memset(Curr, 0, CURVE_POINTS * sizeof(double));
    if (c == NULL || Vmp <= 0 || Pmp <= 0)
        return -1;

    voc = Vmp / c->ffv * (1 + c->beta * (T - 25)) * voc_irradiance(c, G);
    isc = Pmp / (Vmp * c->ffi) * G / 1000 * (1 + c->alpha * (T - 25));
    if (voc <= 0 || isc <= 0)
        return 0;
    for (i = 0; i < CURVE_POINTS; i++)
    {
        double x = (double)i / (CURVE_POINTS - 1);
        Volt[i] = voc * x;
        Curr[i] = isc * curr_frac(c->ffv, c->ffi, x);
    }
    /* The last point is the open circuit; the model's remainder there is C_AQ1·Isc (1e-5 of Isc
     * for cSi, 0.3 % for TF), less than one step of the curve. */
    Curr[CURVE_POINTS - 1] = 0;
    return 0;
}

/* Voltage of the string at string current I: each group gives its modules' voltage, or the
 * bypass diodes' drop once I reaches the group's short-circuit current. */
static double string_volt(int n, const int *pvData, const double *voc, const double *isc,
                          double ffv, double ffi, double I)
{
    double v = 0;
    int k;

    for (k = 0; k < n; k++)
    {
        if (I >= isc[k])
            v -= BYPASS_DROP * pvData[k];
        else
            v += pvData[k] * voc[k] * volt_frac(ffv, ffi, I / isc[k]);
    }
    return v;
}

/* I-V curve of paraNum parallel strings, each of groups in series; group k has pvData[k] modules
 * (Voc, Isc, Vmp, Imp at STC) at irradiance G[k] W/m² and temperature T[k] °C, one bypass diode
 * per module.
 * - Groups: the caller ends pvData with a 0, and the groups are read up to that 0 (at most
 *   MAX_GROUPS, 32); LibraryTests passes it so. G and T hold one entry per group.
 * - BETA is the temperature coefficient of Voc in %/K, as data sheets give it (e.g. -0.33).
 * - Module model: the exponential form of CalPVCurve with FF_V = Vmp/Voc and FF_I = Imp/Isc;
 *   Isc scales with G/1000 (no temperature term), Voc with 1 + BETA/100·(T − 25) and the
 *   irradiance term of the cSi set.
 * VOLT gets points voltages evenly from 0 to the string's open-circuit voltage; CURR gets
 * paraNum times the string current there, found by bisection since the string voltage falls as
 * the current rises. */
int MultiPeakTest(double Voc, double Isc, double Vmp, double Imp, double BETA, int points, int paraNum,
                  int *pvData, double *G, double *T, double *VOLT, double *CURR)
{
    double voc[MAX_GROUPS], isc[MAX_GROUPS], ffv = Vmp / Voc, ffi = Imp / Isc, imax = 0, vtot;
    int n, i, j;

    for (n = 0; n < MAX_GROUPS && pvData[n] > 0; n++)
    {
        voc[n] = Voc * (1 + BETA / 100 * (T[n] - 25)) * voc_irradiance(&CSI, G[n]);
        isc[n] = Isc * G[n] / 1000;
        if (isc[n] > imax)
            imax = isc[n];
    }
    vtot = string_volt(n, pvData, voc, isc, ffv, ffi, 0);
    for (i = 0; i < points; i++)
    {
        double v = vtot * i / (points > 1 ? points - 1 : 1), lo = 0, hi = imax;
        for (j = 0; j < 60; j++)
        {
            double mid = (lo + hi) / 2;
            if (string_volt(n, pvData, voc, isc, ffv, ffi, mid) >= v)
                lo = mid;
            else
                hi = mid;
        }
        VOLT[i] = v;
        CURR[i] = paraNum * lo;
    }
    return 0;
}
