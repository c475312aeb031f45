/*
 * Implements numeric functions over the platform's value wrappers: degree-based trigonometry,
 * bitwise operations, logarithms, powers and roots, rounding to a number of decimals, 16-bit word
 * splitting and joining, parity and factorial. The nested Utils class converts degrees to radians
 * before each call into System.Math, and converts the results of the inverse functions back to
 * degrees. Functions that validate their input run inside an AutoNotifieFonctionWL scope. They
 * report domain errors through Erreur.ThrowFatal, using the error objects from ErrorCodes or
 * ErreurCore.
 */
using System;

using GARRIRO.Public.Core.Contexte;
using GARRIRO.Public.Core.Types;
using GARRIRO.Interne.Core;
using GARRIRO.Interne.WL.Mathematique;

namespace GARRIRO.Public.WL.Mathematique
{
    public static class APIMath
    {
        public static class Utils
        {
            public static double DegreesToRadians(double a)
            {
                return System.Math.PI * a / 180.0;
            }

            public static double RadiansToDegrees(double a)
            {
                return a * 180.0 / System.Math.PI;
            }
        }

        public static WDReel GEN_Cosinus(double dAngle)
        {
            // The angle is in degrees, so 60 gives about 0.5, and 90 gives a tiny nonzero value
            // rather than exactly 0 because π/2 is not exact in binary.
            return new WDReel(System.Math.Cos(Utils.DegreesToRadians(dAngle)));
        }

        public static WDReel GEN_Sinus(double dAngle)
        {
            return new WDReel(System.Math.Sin(Utils.DegreesToRadians(dAngle)));
        }

        public static WDReel GEN_Tang(double dAngle)
        {
            // Only these four exact values are rejected; other odd multiples of 90, such as 450,
            // reach Math.Tan and yield a very large finite number.
            if (dAngle == 90.0 || dAngle == -90.0 || dAngle == 270.0 || dAngle == -270.0)
            {
                Erreur.ThrowFatal(ErrorCodes.TangentError);
            }
            return new WDReel(System.Math.Tan(Utils.DegreesToRadians(dAngle)));
        }

        public static WDReel GEN_ArcCosinus(double dValeur)
        {
            // Math.Acos returns radians in [0, π], so results lie in [0, 180]; inputs outside [-1,
            // 1] give NaN.
            return new WDReel(Utils.RadiansToDegrees(System.Math.Acos(dValeur)));
        }

        public static WDReel GEN_ArcSinus(double dValeur)
        {
            return new WDReel(Utils.RadiansToDegrees(System.Math.Asin(dValeur)));
        }

        public static WDReel GEN_ArcTang(double dValeur)
        {
            return new WDReel(Utils.RadiansToDegrees(System.Math.Atan(dValeur)));
        }

        public static WDReel GEN_ArcTang2(double dY, double dX)
        {
            // Uses the signs of both arguments to pick the quadrant, so results span (-180, 180]:
            // GEN_ArcTang2(1, -1) gives 135, while GEN_ArcTang(-1) gives -45.
            return new WDReel(Utils.RadiansToDegrees(System.Math.Atan2(dY, dX)));
        }

        /// <summary>
        /// Treats the argument as degrees and counts whole quarter turns, truncated toward zero. On
        /// an exact multiple of 90, odd multiples such as 90 or 270 return 0 directly, and even
        /// multiples such as 0 or 180, where the tangent is zero, raise CotangentError. For
        /// example, 270 gives num 3 and remainder 0, so 0 is returned; 45 gives remainder 45, so
        /// 1/tan(45°) = 1 is computed.
        /// </summary>
        public static WDReel GEN_CoTang(double dValeur)
        {
            long num;
            WDReel result;
            using (new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.CoTang, false))
            {
                num = (long)(dValeur / 90.0);
                if (dValeur - 90.0 * num == 0.0)
                {
                    if (num % 2L != 0L)
                    {
                        return new WDReel(0);
                    }
                    Erreur.ThrowFatal(ErrorCodes.CotangentError);
                }
                result = new WDReel(1.0 / System.Math.Tan(Utils.DegreesToRadians(dValeur)));
            }
            return result;
        }

        public static WDEntier GEN_ETBinaire(int nValeur1, int nValeur2)
        {
            return new WDEntier(nValeur1 & nValeur2);
        }

        public static WDEntier GEN_OUBinaire(int nValeur1, int nValeur2)
        {
            return new WDEntier(nValeur1 | nValeur2);
        }

        public static WDEntier GEN_OUExclusifBinaire(int nValeur1, int nValeur2)
        {
            return new WDEntier(nValeur1 ^ nValeur2);
        }

        public static WDEntier GEN_NONBinaire(int nValeur)
        {
            return new WDEntier(~nValeur);
        }

        public static WDReel GEN_Exp(double dValeur)
        {
            return new WDReel(System.Math.Exp(dValeur));
        }

        public static WDReel GEN_Ln(double dValeur)
        {
            // Natural logarithm: 0 gives negative infinity and negative inputs give NaN, with no
            // domain error raised.
            return new WDReel(System.Math.Log(dValeur));
        }

        public static WDReel GEN_Log(double dValeur)
        {
            // Base-10 logarithm by change of base; the division can leave a last-bit rounding
            // error, so 1000 may come out just below 3.
            return new WDReel(System.Math.Log(dValeur) / System.Math.Log(10.0));
        }

        public static WDReel GEN_Puissance(double dValeur, double dExp)
        {
            return new WDReel(System.Math.Pow(dValeur, dExp));
        }

        public static WDReel GEN_Racine(double dValeur, double dOrdre = 2.0)
        {
            WDReel result;
            using (new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.Racine, false))
            {
                if (dOrdre == 2.0)
                {
                    if (dValeur < 0.0)
                    {
                        Erreur.ThrowFatal(ErrorCodes.NegativeRootError);
                    }
                    result = new WDReel(System.Math.Sqrt(dValeur));
                }
                else
                {
                    int num = 1;
                    if (dOrdre == 0.0)
                    {
                        Erreur.ThrowFatal(ErrorCodes.ZeroRootError);
                    }
                    // Treats the order as even when half of it equals the integer half of its
                    // short truncation. An order of 4 gives 2 == 2 and is rejected for a negative
                    // value; 3 gives 1.5 against 1, and 2.5 gives 1.25 against 1, so both take the
                    // odd path.
                    if (dValeur < 0.0 && dOrdre / 2.0 == (double)((short)dOrdre / 2))
                    {
                        Erreur.ThrowFatal(ErrorCodes.NegativeRootError);
                    }
                    else if (dValeur < 0.0)
                    {
                        // Math.Pow returns NaN for a negative base with a fractional exponent, so
                        // the root is taken of the magnitude and the sign is restored afterwards:
                        // -8 with order 3 gives Pow(8, 1/3) = 2, times -1, so -2.
                        num = -1;
                        dValeur = -dValeur;
                    }
                    result = new WDReel(System.Math.Pow(dValeur, 1.0 / dOrdre) * (double)num);
                }
            }
            return result;
        }

        public static WDObjet GEN_Abs(WDObjet valeur)
        {
            using (new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.Abs, false))
            {
                valeur = valeur.GetValeur();
                if (!valeur.EstTypeNumerique())
                {
                    Erreur.ThrowFatal(ErreurCore.FONCTION_INTERDITE_TYPE, valeur.GetNomType());
                    return new WDEntier(0);
                }
                // Decimal types keep double precision and come back as WDReel; every other numeric
                // type goes through GetInt and comes back as WDEntier.
                if (valeur.EstTypeDecimal())
                {
                    return new WDReel(System.Math.Abs(valeur.GetDouble()));
                }
                return new WDEntier(System.Math.Abs(valeur.GetInt()));
            }
        }

        public static WDEntier GEN_PartieEntiere(WDObjet valeur)
        {
            WDEntier result;
            using (new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.PartieEntiere, false))
            {
                valeur = valeur.GetValeur();
                if (!valeur.EstTypeNumerique())
                {
                    Erreur.ThrowFatal(ErreurCore.FONCTION_INTERDITE_TYPE, valeur.GetNomType());
                    result = new WDEntier(0);
                }
                else
                {
                    double @double = valeur.GetDouble();
                    // Math.Floor rounds toward negative infinity, so -2.5 gives -3, not -2, and
                    // 2.9 gives 2.
                    result = new WDEntier(System.Math.Floor(@double));
                }
            }
            return result;
        }

        public static WDObjet GEN_PartieDecimale(WDObjet valeur)
        {
            WDObjet result;
            using (new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.PartieDecimale, false))
            {
                valeur = valeur.GetValeur();
                if (valeur.EstTypeDecimal())
                {
                    // Math.Abs keeps the part non-negative for negative inputs; any non-decimal
                    // value yields integer 0, with no type error even for non-numeric values.
                    result = new WDReel(System.Math.Abs(valeur.GetDouble() - valeur.GetInt()));
                }
                else
                {
                    result = new WDEntier(0);
                }
            }
            return result;
        }

        /// <summary>
        /// Scales by ten to the number of decimals, rounds half away from zero, then scales back.
        /// For example, -1.25 with one decimal becomes -12.5, Floor(12.5 + 0.5) = 13, and the
        /// result is -1.3.
        /// </summary>
        public static WDReel GEN_Arrondi(WDObjet valeur, int nNbDecimale = 0)
        {
            WDReel result;
            using (new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.Arrondi, false))
            {
                if (nNbDecimale < 0)
                {
                    Erreur.ThrowFatal(ErrorCodes.NegativeDecimalsError);
                }
                double num = valeur.GetDouble();
                // Requests beyond ten decimals are capped at ten, which keeps the power of ten
                // inside long range; zero decimals leaves the factor at 1, so the value rounds to
                // a whole number.
                if (nNbDecimale > 10)
                {
                    nNbDecimale = 10;
                }
                long num2 = 1L;
                for (int i = 0; i < nNbDecimale; i++)
                {
                    num2 *= 10L;
                }
                num *= (double)num2;
                if (num >= 0.0)
                {
                    result = new WDReel(System.Math.Floor(num + 0.5) / (double)num2);
                }
                else
                {
                    result = new WDReel(-(System.Math.Floor(System.Math.Abs(num) + 0.5) / (double)num2));
                }
            }
            return result;
        }

        public static WDReel GEN_ArrondiSuperieur(WDObjet valeur, int nNbDecimale = 0)
        {
            WDReel result;
            using (new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.ArrondiSuperieur, false))
            {
                if (nNbDecimale < 0)
                {
                    Erreur.ThrowFatal(ErrorCodes.NegativeDecimalsError);
                }
                double num = valeur.GetDouble();
                if (nNbDecimale > 10)
                {
                    nNbDecimale = 10;
                }
                long num2 = 1L;
                for (int i = 0; i < nNbDecimale; i++)
                {
                    num2 *= 10L;
                }
                num *= (double)num2;
                // Ceiling alone can overshoot when scaling adds a binary rounding error, so the
                // check below steps back one unit if that lower value still covers the original.
                // For example, 0.07 with two decimals scales to 7.000000000000001 and Ceiling
                // gives 8; since 7/100 >= 0.07, the result is 0.07.
                double num3 = System.Math.Ceiling(num);
                if ((num3 - 1.0) / (double)num2 >= valeur.GetDouble())
                {
                    num3 -= 1.0;
                }
                result = new WDReel(num3 / (double)num2);
            }
            return result;
        }

        public static WDReel GEN_ArrondiInferieur(WDObjet valeur, int nNbDecimale = 0)
        {
            WDReel result;
            using (new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.ArrondiInferieur, false))
            {
                if (nNbDecimale < 0)
                {
                    Erreur.ThrowFatal(ErrorCodes.NegativeDecimalsError);
                }
                double num = valeur.GetDouble();
                if (nNbDecimale > 10)
                {
                    nNbDecimale = 10;
                }
                long num2 = 1L;
                for (int i = 0; i < nNbDecimale; i++)
                {
                    num2 *= 10L;
                }
                num *= (double)num2;
                // Mirrors the check in GEN_ArrondiSuperieur: 0.29 with two decimals scales to
                // 28.999999999999996 and Floor gives 28; since 29/100 <= 0.29, the result is 0.29
                // instead of 0.28.
                double num3 = System.Math.Floor(num);
                if ((num3 + 1.0) / (double)num2 <= valeur.GetDouble())
                {
                    num3 += 1.0;
                }
                result = new WDReel(num3 / (double)num2);
            }
            return result;
        }

        public static WDEntier GEN_PoidsFort(int nValeur)
        {
            // The arithmetic shift keeps the sign, so -1 gives -1 and 0x12345678 gives 0x1234.
            return new WDEntier(nValeur >> 16);
        }

        public static WDEntier GEN_PoidsFaible(int nValeur)
        {
            // Shifting left and then arithmetically right keeps only the low 16 bits and
            // sign-extends them, so 0x1234FFFF gives -1 and 0x00001234 gives 0x1234.
            nValeur <<= 16;
            nValeur >>= 16;
            return new WDEntier(nValeur);
        }

        public static WDEntier GEN_ConstruitEntier(int nPoidsFort, int nPoidsFaible)
        {
            // Each part is masked to 16 bits before combining, so negative inputs do not spill
            // into the other half: (1, 2) gives 65538, and a high part of 0x8000 or more makes the
            // result negative.
            return new WDEntier((nPoidsFort & 0xFFFF) << 16 | (nPoidsFaible & 0xFFFF));
        }

        public static WDObjet GEN_EstPair(long n)
        {
            return new WDBooleen(n % 2L == 0L);
        }

        public static WDObjet GEN_EstImpair(long n)
        {
            // Compared with zero rather than one because C# % keeps the dividend's sign: -3 % 2 is
            // -1.
            return new WDBooleen(n % 2L != 0L);
        }

        public static WDObjet GEN_Factorielle(int n)
        {
            WDObjet result;
            using (new ContexteExecution.AutoNotifieFonctionWL(MSG.WL.Factorielle, false))
            {
                if (n < 0)
                {
                    Erreur.ThrowFatal(ErrorCodes.NegativeFactorialError);
                }
                if (n == 0)
                {
                    result = new WDEntier8(1L);
                }
                else if (n <= 20)
                {
                    long num = 1L;
                    for (long num2 = 2L; num2 <= (long)n; num2 += 1L)
                    {
                        num *= num2;
                    }
                    result = new WDEntier8(num);
                }
                else
                {
                    // Larger inputs switch to double and return WDReel, which loses exactness and
                    // reaches infinity from 171 on.
                    double num3 = 1.0;
                    for (double num4 = 2.0; num4 <= (double)n; num4 += 1.0)
                    {
                        num3 *= num4;
                    }
                    result = new WDReel(num3);
                }
            }
            return result;
        }
    }
}
