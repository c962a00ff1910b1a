namespace Device
{
    /// <summary>
    /// Регистры датчика, записываемые отдельными командами (коды из TransmitPacket).
    /// </summary>
    public static class DevMemReg
    {
        /// <summary>
        /// Запись типа холодовой цепи (parametres.isColdChain).
        /// </summary>
        public const byte PMR_ENABLE_691_NUMBER = 0x10;
        /// <summary>
        /// Запись отложенного старта (parametres.pendingTimeOut).
        /// </summary>
        public const byte PMR_SUB_ADR_695_NUMBER = 0x11;
    }
}
