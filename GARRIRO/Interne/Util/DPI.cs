using System;
using System.Windows;

namespace GARRIRO.Interne.Util {
    /// <summary>
    /// Gestion des DPI des polices
    /// </summary>
    public static class DPI
    {
        private const int nDPI_Edition = 160;
        private const int nDPI_Execution = 240;

        /// <summary>
        /// Facteur de conversion des DPI d'éditions en DPI d'execution
        /// </summary>
        public static double dFacteurDPI2Exec
        {
            // 240 / 160 gives a factor of 1.5.
            get { return ((double)nDPI_Execution) / nDPI_Edition; }
        }

        /// <summary>
        /// Converti une valeur de DPI depuis execution vers edition
        /// </summary>
        /// <param name="dValeurDPIExec">Valeur d'entrée</param>
        /// <returns>valeur convertie</returns>
        public static int s_n2DPIEdition(double dValeurDPIExec)
        {
            // The result is truncated toward zero, so 10 execution units give 6 rather than 6.67.
            return ((int)((dValeurDPIExec * nDPI_Edition) / nDPI_Execution));
        }

        /// <summary>
        /// Converti une valeur de DPI depuis edition vers execution
        /// </summary>
        /// <param name="nValeurDPIEdition">Valeur d'entrée</param>
        /// <returns>valeur convertie</returns>
        public static double s_d2DPIExec(int nValeurDPIEdition)
        {
            return (nValeurDPIEdition * (double)nDPI_Execution) / nDPI_Edition;
        }

        /// <summary>
        /// Converti une valeur de police dans l'unité Silverlight vers l'unité de WL
        /// </summary>
        /// <param name="dUniteLogiqueWindows">Valeur à convertir</param>
        /// <returns>Valeur convertie</returns>
        public static double s_dPoliceUniteLogique2Pixel(double dUniteLogiqueWindows)
        {
            // The sign of the input is dropped, so -10 and 10 both give 30.
            return (Math.Abs(dUniteLogiqueWindows) * nDPI_Execution) / 80d;
        }

        /// <summary>
        /// Converti une valeur de police dans l'unité de WL vers l'unité Silverlight
        /// </summary>
        /// <param name="dPixels">Valeur à convertir</param>
        /// <returns>Valeur convertie</returns>
        public static double s_dPolicePixel2UniteLogique(double dPixels)
        {
            // Inverse of the conversion above, without taking the absolute value: 30 gives 10.
            return (dPixels* 80d) / nDPI_Execution;
        }
        
    }
}
