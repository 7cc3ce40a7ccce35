// Stand-in for the AppMetrica plug-in's config, the parameter of ConfigUpdateHandler.
public struct YandexAppMetricaConfig { }
