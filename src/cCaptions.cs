/*
 * Resolves caption texts by CaptionsID. GetCaption asks the host, through the static
 * cAudit.GetCaptionText delegate, to fill a buffer. It falls back to the built-in Captions array
 * when the call reports anything but R_OK. Out-of-range IDs and a missing delegate give an empty
 * string instead. The class has only static members and a private constructor, so it cannot be
 * instanced from outside.
 */
using System;
using System.Runtime.InteropServices;

namespace AdminTools
{
    public class cCaptions
    {
        /// <summary>
        /// Passed as the ModuleType argument of every GetCaptionText call.
        /// </summary>
        private static byte AUDIT_DLL = 0x06;
        /// <summary>
        /// Serves both as the char count of each preallocated buffer and as the length passed with
        /// it, so the reported size matches the buffer.
        /// </summary>
        private static uint MAX_STRING_LEN = 512;

        /// <summary>
        /// Fallback texts indexed by CaptionsID value. Its 61 entries line up with R_OK (0) through
        /// CSORT_ON_USER_NAME (60), and the range check in GetCaption keeps every index below
        /// CAPTIONS_N (61). Adding a CaptionsID member needs a matching entry at the same position.
        /// </summary>
        public static string[] Captions = { "Операция выполнена успешно",
                                            "Тип",
                                            "Дата/время",
                                            "Действие",
                                            "Результат",
                                            "Тип пользователя",
                                            "Имя пользователя",
                                            "Количество событий: ",
                                            "Пользователь",
                                            "Оператор",
                                            "Администратор",
                                            "Супервизор",
                                            "Все события на странице будут удалены! Продолжить?",
                                            "Предупреждение",
                                            "Удаление всех записей на странице",
                                            "Загрузка",
                                            "Ошибка",
                                            "Уведомление",
                                            "Неверный тип пользователя",
                                            "Неизвестный код ошибки",
                                            "момента",
                                            "первого",
                                            "последнего",
                                            "Настройки",
                                            "Текущее действие",
                                            "Прогресс",
                                            "Настройки аудита действий пользователя",
                                            "Фильтр",
                                            "Общие",
                                            "Количество событий на странице:",
                                            "Максимально на странице (затирать старые)",
                                            "Не ограниченно (очистка вручную)",
                                            "Сохранять типы событий:",
                                            "Сохранять события пользователей:",
                                            "Типы событий:",
                                            "Типы пользователей:",
                                            "Название действия:",
                                            "Название результата:",
                                            "С:",
                                            "До:",
                                            "Библиотека аудита действий пользователя",
                                            "Версия",
                                            "Сборка",
                                            "ОАО \"Северприбор\"",
                                            "ЗАО \"Северприбор-Проект\"",
                                            "ОК",
                                            "Отмена",
                                            "Настройки",
                                            "Уведомления",
                                            "Предупреждения",
                                            "Ошибки",
                                            "Нет событий для отображения",
                                            "Упорядочить",
                                            "Удалить страницу",
                                            "Обновить страницу",
                                            "по типу события",
                                            "по времени",
                                            "по названию действия",
                                            "по результату действия",
                                            "по типу пользователя",
                                            "по имени пользователя" };

        private cCaptions()
        {
        }

        public static string GetCaption(CaptionsID CapID)
        {
            int ID = (int)CapID;
            string StrDesc = new string('\0', (int)MAX_STRING_LEN);
            IntPtr pStrDesc;
            string StrRes = new string('\0', (int)MAX_STRING_LEN);
            IntPtr pStrRes;
            int IResult = 0;

            // Rejects IDs outside 0 to 60, so an undefined value cast to the enum cannot index
            // past the Captions array.
            if (ID < 0 || ID >= (int)CaptionsID.CAPTIONS_N)
                return "";

            if (cAudit.GetCaptionText == null)
                return "";

            // Copies the 512-char null-filled strings into native BSTRs for the callee to write
            // into. Both must be freed on each path below.
            pStrDesc = Marshal.StringToBSTR(StrDesc);
            pStrRes = Marshal.StringToBSTR(StrRes);

            // Example: CaptionsID.CFIRST gives ID 21. The host receives module 0x06, caption 21
            // and two 512-char buffers, and a nonzero result returns Captions[21] instead.
            IResult = cAudit.GetCaptionText(AUDIT_DLL, ID, pStrDesc, MAX_STRING_LEN, pStrRes, MAX_STRING_LEN);
            if (IResult == (int)CaptionsID.R_OK)
                StrDesc = Marshal.PtrToStringUni(pStrDesc);
            else
            {
                // Freed before the early return so that the fallback path does not leak the native
                // strings.
                Marshal.FreeBSTR(pStrDesc);
                Marshal.FreeBSTR(pStrRes);
                return Captions[ID];
            }

            Marshal.FreeBSTR(pStrDesc);
            Marshal.FreeBSTR(pStrRes);

            return StrDesc;
        }

    }
}
