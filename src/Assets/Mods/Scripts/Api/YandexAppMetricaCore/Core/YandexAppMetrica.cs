/*
 * Declares a callback type that receives a YandexAppMetricaConfig argument.
 */
using System.Runtime.CompilerServices;

public delegate void ConfigUpdateHandler (YandexAppMetricaConfig config);
