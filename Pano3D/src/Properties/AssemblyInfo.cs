// log4net 从 exe.config 读取配置（LogHelper 写 log\yyyyMMdd.log）
[assembly: log4net.Config.XmlConfigurator(Watch = true)]
