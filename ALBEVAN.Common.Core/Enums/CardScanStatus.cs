namespace ALBEVAN.Common.Core.Enums
{
    /// <summary>  Статус сканирования карты </summary>
    public enum CardScanStatus
    {
        /// <summary> Приготовиться к сканированию карты</summary>
        PrepareForScan,

        /// <summary> Сканирование карты прошло успешно </summary>
        ScanSuccessful,

        /// <summary> Невозможно прочитать данные карты </summary>
        UnableReadCard,

        /// <summary> Считанные данные не соответствуют данным о нашем пользователе </summary>
        InvalidMember,

        /// <summary> Данные карты обрабатываются </summary>
        ScannedChecking,

        /// <summary> Недоступно интернет-соединение </summary>
        NetworkUnavailable,

        /// <summary> Требуется вход в бизнес-аккаунт </summary>
        NetworkPasswordNeeded,

        /// <summary> Карта отсканирована (то же, что ScanSuccessful) </summary>
        CardScanned = ScanSuccessful,

        /// <summary> Последнее сканирование </summary>
        LastScan = NetworkPasswordNeeded + 1,

        /// <summary> Первое сканирование </summary>
        FirstScan,

        /// <summary> Карта уже добавлена сегодня </summary>
        CardFailAddedToday,

        /// <summary> Petite </summary>
        Petite,

        /// <summary> Срок карты истёк </summary>
        SwipeExpired,

        /// <summary> Повторное сканирование </summary>
        SwipeDuplicate
    }
}
