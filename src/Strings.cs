using System.Collections.Generic;

namespace QuaraNex
{
    // Turkish / English / German / French / Spanish / Italian
    // UI strings.
    public static class Strings
    {
        /// <summary>
        /// The position of each code in this array is the column index into every array in T, so
        /// "tr" is 0, "en" is 1, "de" is 2, "fr" is 3, "es" is 4 and "it" is 5. For example, the
        /// German text for "Ready" is T["Ready"][2], which is "Bereit". Reordering or removing an
        /// entry here shifts every lookup to the wrong language. Adding a language means appending
        /// its code at the end and adding a string at that same position in every row of T. A row
        /// that is left one short will throw IndexOutOfRangeException only when the new language is
        /// chosen. The readonly modifier stops the field from being reassigned, but the array
        /// elements can still be overwritten at run time.
        /// </summary>
        public static readonly string[] Langs = { "tr", "en", "de", "fr", "es", "it" };

        public static readonly Dictionary<string, string[]> T = new Dictionary<string, string[]>
        {
            { "Title", new[] { "QuaraNex", "QuaraNex", "QuaraNex", "QuaraNex", "QuaraNex", "QuaraNex" } },
            { "Tagline", new[] { "Kilitli dosya ve klasörlerin kilidini açın", "Unlock locked files and folders", "Gesperrte Dateien und Ordner entsperren", "Déverrouillez fichiers et dossiers verrouillés", "Desbloquea archivos y carpetas bloqueados", "Sblocca file e cartelle bloccati" } },
            { "File", new[] { "📄 Dosya Seç", "📄 Select File", "📄 Datei wählen", "📄 Choisir un fichier", "📄 Elegir archivo", "📄 Scegli file" } },
            { "Folder", new[] { "📁 Klasör Seç", "📁 Select Folder", "📁 Ordner wählen", "📁 Choisir un dossier", "📁 Elegir carpeta", "📁 Scegli cartella" } },
            { "DropHint", new[] { "Dosya veya klasörü buraya sürükleyin ya da yukarıdan seçin", "Drag a file or folder here, or choose one above", "Datei oder Ordner hierher ziehen oder oben auswählen", "Glissez un fichier ou dossier ici, ou choisissez-en un ci-dessus", "Arrastra un archivo o carpeta aquí, o elige uno arriba", "Trascina qui un file o una cartella, oppure sceglilo sopra" } },
            { "Lockers", new[] { "Bu öğeyi kullanan işlemler", "Processes using this item", "Prozesse, die dieses Element verwenden", "Processus utilisant cet élément", "Procesos que usan este elemento", "Processi che usano questo elemento" } },
            { "ColProcess", new[] { "İşlem", "Process", "Prozess", "Processus", "Proceso", "Processo" } },
            { "ColPath", new[] { "Yol", "Path", "Pfad", "Chemin", "Ruta", "Percorso" } },
            { "Scan", new[] { "🔄 Yenile", "🔄 Refresh", "🔄 Aktualisieren", "🔄 Actualiser", "🔄 Actualizar", "🔄 Aggiorna" } },
            { "UnlockAll", new[] { "🔓 Tümünün Kilidini Aç", "🔓 Unlock All", "🔓 Alle entsperren", "🔓 Tout déverrouiller", "🔓 Desbloquear todo", "🔓 Sblocca tutto" } },
            { "KillSel", new[] { "⛔ Seçili İşlemi Sonlandır", "⛔ End Selected Process", "⛔ Gewählten Prozess beenden", "⛔ Terminer le processus", "⛔ Finalizar proceso", "⛔ Termina processo" } },
            { "Delete", new[] { "🗑 Sil", "🗑 Delete", "🗑 Löschen", "🗑 Supprimer", "🗑 Eliminar", "🗑 Elimina" } },
            { "Rename", new[] { "✏ Yeniden Adlandır", "✏ Rename", "✏ Umbenennen", "✏ Renommer", "✏ Renombrar", "✏ Rinomina" } },
            { "Move", new[] { "📦 Taşı", "📦 Move", "📦 Verschieben", "📦 Déplacer", "📦 Mover", "📦 Sposta" } },
            { "NoItem", new[] { "Önce bir dosya veya klasör seçin.", "Select a file or folder first.", "Wählen Sie zuerst eine Datei oder einen Ordner.", "Sélectionnez d'abord un fichier ou un dossier.", "Selecciona primero un archivo o carpeta.", "Seleziona prima un file o una cartella." } },
            { "NoLock", new[] { "Bu öğeyi kilitleyen işlem bulunamadı.", "No process is locking this item.", "Kein Prozess sperrt dieses Element.", "Aucun processus ne verrouille cet élément.", "Ningún proceso bloquea este elemento.", "Nessun processo blocca questo elemento." } },
            { "Found", new[] { "{0} işlem bu öğeyi kullanıyor.", "{0} process(es) are using this item.", "{0} Prozess(e) verwenden dieses Element.", "{0} processus utilisent cet élément.", "{0} proceso(s) usan este elemento.", "{0} processi usano questo elemento." } },
            { "ConfirmKill", new[] { "Bu işlemler sonlandırılacak ve kaydedilmemiş veriler kaybolabilir. Devam edilsin mi?\n\n{0}", "These processes will be ended and unsaved data may be lost. Continue?\n\n{0}", "Diese Prozesse werden beendet, nicht gespeicherte Daten können verloren gehen. Fortfahren?\n\n{0}", "Ces processus seront arrêtés et les données non enregistrées peuvent être perdues. Continuer ?\n\n{0}", "Estos procesos se cerrarán y se pueden perder datos sin guardar. ¿Continuar?\n\n{0}", "Questi processi verranno terminati e i dati non salvati potrebbero andare persi. Continuare?\n\n{0}" } },
            { "Unlocked", new[] { "Kilit açıldı: {0} işlem sonlandırıldı.", "Unlocked: {0} process(es) ended.", "Entsperrt: {0} Prozess(e) beendet.", "Déverrouillé : {0} processus arrêtés.", "Desbloqueado: {0} proceso(s) finalizados.", "Sbloccato: {0} processi terminati." } },
            { "ConfirmDelete", new[] { "Kalıcı olarak silinsin mi?\n\n{0}", "Delete permanently?\n\n{0}", "Dauerhaft löschen?\n\n{0}", "Supprimer définitivement ?\n\n{0}", "¿Eliminar permanentemente?\n\n{0}", "Eliminare definitivamente?\n\n{0}" } },
            { "Deleted", new[] { "Silindi.", "Deleted.", "Gelöscht.", "Supprimé.", "Eliminado.", "Eliminato." } },
            { "DeleteLater", new[] { "Şu an silinemedi. Bilgisayar yeniden başlatılırken silinecek.", "Could not delete now. It will be deleted at the next restart.", "Konnte jetzt nicht gelöscht werden. Wird beim nächsten Neustart gelöscht.", "Impossible de supprimer maintenant. Suppression au prochain redémarrage.", "No se pudo eliminar ahora. Se eliminará al reiniciar.", "Impossibile eliminare ora. Verrà eliminato al riavvio." } },
            { "RenamePrompt", new[] { "Yeni ad:", "New name:", "Neuer Name:", "Nouveau nom :", "Nuevo nombre:", "Nuovo nome:" } },
            { "Renamed", new[] { "Yeniden adlandırıldı.", "Renamed.", "Umbenannt.", "Renommé.", "Renombrado.", "Rinominato." } },
            { "Moved", new[] { "Taşındı: {0}", "Moved to: {0}", "Verschoben nach: {0}", "Déplacé vers : {0}", "Movido a: {0}", "Spostato in: {0}" } },
            { "Failed", new[] { "İşlem başarısız: {0}", "Operation failed: {0}", "Vorgang fehlgeschlagen: {0}", "Échec de l'opération : {0}", "Operación fallida: {0}", "Operazione non riuscita: {0}" } },
            { "OK", new[] { "Tamam", "OK", "OK", "OK", "Aceptar", "OK" } },
            { "Cancel", new[] { "Vazgeç", "Cancel", "Abbrechen", "Annuler", "Cancelar", "Annulla" } },
            { "MenuHelp", new[] { "Yardım", "Help", "Hilfe", "Aide", "Ayuda", "Aiuto" } },
            { "About", new[] { "QuaraNex Hakkında", "About QuaraNex", "Über QuaraNex", "À propos de QuaraNex", "Acerca de QuaraNex", "Informazioni su QuaraNex" } },
            { "Buy", new[] { "Destekle / Satın Al", "Support / Buy", "Unterstützen / Kaufen", "Soutenir / Acheter", "Apoyar / Comprar", "Supporta / Acquista" } },
            { "LinkHome", new[] { "Ana Sayfa", "Home", "Startseite", "Accueil", "Inicio", "Home" } },
            { "LinkSupport", new[] { "Destek", "Support", "Support", "Assistance", "Soporte", "Supporto" } },
            { "LinkTerms", new[] { "Kullanım Koşulları", "Terms of Use", "Nutzungsbedingungen", "Conditions d'utilisation", "Términos de uso", "Condizioni d'uso" } },
            { "LinkPrivacy", new[] { "Gizlilik Politikası", "Privacy Policy", "Datenschutz", "Politique de confidentialité", "Política de privacidad", "Informativa sulla privacy" } },
            { "RegisteredPerson", new[] { "Kayıtlı Kişi:", "Registered to:", "Registriert für:", "Enregistré pour :", "Registrado a:", "Registrato a:" } },
            { "RegisteredUser", new[] { "Kayıtlı Kullanıcı", "Registered User", "Registrierter Benutzer", "Utilisateur enregistré", "Usuario registrado", "Utente registrato" } },
            { "Unregistered", new[] { "KAYITSIZ SÜRÜM", "UNREGISTERED VERSION", "NICHT REGISTRIERTE VERSION", "VERSION NON ENREGISTRÉE", "VERSIÓN NO REGISTRADA", "VERSIONE NON REGISTRATA" } },
            { "StatusTrial", new[] { "Deneme: {0} gün kaldı", "Trial: {0} days left", "Test: noch {0} Tage", "Essai : {0} jours restants", "Prueba: quedan {0} días", "Prova: {0} giorni rimasti" } },
            { "StatusReg", new[] { "Kayıtlı: {0}", "Registered: {0}", "Registriert: {0}", "Enregistré : {0}", "Registrado: {0}", "Registrato: {0}" } },
            { "StatusAdmin", new[] { "Kayıtlı sürüm · ADMİN", "Registered version · ADMIN", "Registrierte Version · ADMIN", "Version enregistrée · ADMIN", "Versión registrada · ADMIN", "Versione registrata · ADMIN" } },
            { "PaidOnly", new[] { "Deneme süreniz sona erdi. Bu işlem için lisans gerekir. Satın alma penceresi açılsın mı?", "Your trial has ended. A license is required for this action. Open the purchase window?", "Ihre Testzeit ist abgelaufen. Für diese Aktion ist eine Lizenz erforderlich. Kauffenster öffnen?", "Votre période d'essai est terminée. Une licence est requise. Ouvrir la fenêtre d'achat ?", "Tu período de prueba ha terminado. Esta acción requiere licencia. ¿Abrir la ventana de compra?", "Il periodo di prova è terminato. Serve una licenza per questa azione. Aprire la finestra di acquisto?" } },
            { "RegHeader", new[] { "Kayıt", "Registration", "Registrierung", "Enregistrement", "Registro", "Registrazione" } },
            { "RegName", new[] { "Kayıt Adı:", "Registration name:", "Registrierungsname:", "Nom d'enregistrement :", "Nombre de registro:", "Nome di registrazione:" } },
            { "RegCode", new[] { "Kayıt Kodu:", "Registration code:", "Registrierungscode:", "Code d'enregistrement :", "Código de registro:", "Codice di registrazione:" } },
            { "RegSave", new[] { "Kaydet", "Save", "Speichern", "Enregistrer", "Guardar", "Salva" } },
            { "RegMissing", new[] { "Lütfen hem kayıt adını hem kodu girin.", "Please enter both the name and the code.", "Bitte Name und Code eingeben.", "Veuillez saisir le nom et le code.", "Introduce el nombre y el código.", "Inserisci nome e codice." } },
            { "RegInvalid", new[] { "Bu kayıt kodu geçersiz. Satın alma e-postanızdaki kodu kontrol edin.", "This license key is not valid. Check the key in your purchase email.", "Dieser Lizenzschlüssel ist ungültig. Prüfen Sie den Schlüssel in Ihrer Kauf-E-Mail.", "Cette clé de licence n'est pas valide. Vérifiez la clé dans votre e-mail d'achat.", "Esta clave de licencia no es válida. Revisa la clave en tu correo de compra.", "Questa chiave di licenza non è valida. Controlla la chiave nell'e-mail di acquisto." } },
            { "RegNoNet", new[] { "Kod doğrulanamadı. İnternet bağlantınızı kontrol edip tekrar deneyin.", "Could not verify the key. Check your internet connection and try again.", "Schlüssel konnte nicht geprüft werden. Internetverbindung prüfen und erneut versuchen.", "Impossible de vérifier la clé. Vérifiez votre connexion Internet et réessayez.", "No se pudo verificar la clave. Revisa tu conexión a Internet e inténtalo de nuevo.", "Impossibile verificare la chiave. Controlla la connessione Internet e riprova." } },
            { "RegThanks", new[] { "Kayıt bilgileriniz kaydedildi, {0}. Desteğiniz için teşekkürler!", "Your registration was saved, {0}. Thank you for your support!", "Ihre Registrierung wurde gespeichert, {0}. Danke für Ihre Unterstützung!", "Votre enregistrement a été sauvegardé, {0}. Merci de votre soutien !", "Tu registro se ha guardado, {0}. ¡Gracias por tu apoyo!", "La tua registrazione è stata salvata, {0}. Grazie per il supporto!" } },
            { "BuyWinTitle", new[] { "QuaraNex Lisansını Satın Alın", "Purchase a QuaraNex License", "QuaraNex Lizenz kaufen", "Acheter une licence QuaraNex", "Comprar una licencia de QuaraNex", "Acquista una licenza QuaraNex" } },
            { "BuyTL", new[] { "≈ ₺250 (ödeme anındaki kura göre)", "≈ ₺250 (at the exchange rate when you pay)", "≈ ₺250 (zum Wechselkurs bei Zahlung)", "≈ ₺250 (au taux de change du paiement)", "≈ ₺250 (según el tipo de cambio al pagar)", "≈ ₺250 (al cambio del momento del pagamento)" } },
            { "BuyLife", new[] { "Ömür boyu lisans · tek seferlik ödeme · diğer Ixsalia programlarıyla aynı fiyat", "Lifetime license · one-time payment · same price as the other Ixsalia apps", "Lebenslange Lizenz · Einmalzahlung · gleicher Preis wie die anderen Ixsalia-Apps", "Licence à vie · paiement unique · même prix que les autres applis Ixsalia", "Licencia de por vida · pago único · mismo precio que las otras apps Ixsalia", "Licenza a vita · pagamento unico · stesso prezzo delle altre app Ixsalia" } },
            { "BuyF1", new[] { "Sınırsız kilit açma, silme, taşıma", "Unlimited unlocking, deleting, moving", "Unbegrenzt entsperren, löschen, verschieben", "Déverrouillage, suppression et déplacement illimités", "Desbloqueo, eliminación y movimiento ilimitados", "Sblocco, eliminazione e spostamento illimitati" } },
            { "BuyF2", new[] { "Tüm gelecek güncellemeler dahil", "All future updates included", "Alle zukünftigen Updates inklusive", "Toutes les futures mises à jour incluses", "Todas las actualizaciones futuras incluidas", "Tutti i futuri aggiornamenti inclusi" } },
            { "BuyF3", new[] { "Reklamsız, kısıtlamasız kullanım", "Ad-free, unrestricted use", "Werbefrei, ohne Einschränkungen", "Sans publicité, sans restriction", "Sin anuncios ni restricciones", "Senza pubblicità e senza restrizioni" } },
            { "BuyF4", new[] { "E-posta ile öncelikli destek", "Priority support by e-mail", "Priorisierter Support per E-Mail", "Assistance prioritaire par e-mail", "Soporte prioritario por correo", "Supporto prioritario via e-mail" } },
            { "BuyLicense", new[] { "Lisansı Satın Al", "Buy License", "Lizenz kaufen", "Acheter la licence", "Comprar licencia", "Acquista la licenza" } },
            { "BuySecure", new[] { "Ödeme, tarayıcınızda açılan güvenli bir sayfada alınır. Kart bilgileriniz QuaraNex tarafından görülmez veya saklanmaz.", "Payment is taken on a secure page that opens in your browser. Your card details are never seen or stored by QuaraNex.", "Die Zahlung erfolgt auf einer sicheren Seite in Ihrem Browser. Ihre Kartendaten werden von QuaraNex weder gesehen noch gespeichert.", "Le paiement s'effectue sur une page sécurisée ouverte dans votre navigateur. Vos données de carte ne sont ni vues ni conservées par QuaraNex.", "El pago se realiza en una página segura que se abre en tu navegador. QuaraNex no ve ni guarda los datos de tu tarjeta.", "Il pagamento avviene su una pagina sicura aperta nel browser. I dati della carta non sono visti né salvati da QuaraNex." } },
            { "BuyHaveCode", new[] { "Zaten bir kayıt kodun var mı? Gir", "Already have a registration code? Enter it", "Schon einen Registrierungscode? Eingeben", "Vous avez déjà un code d'enregistrement ? Saisir", "¿Ya tienes un código de registro? Introdúcelo", "Hai già un codice di registrazione? Inseriscilo" } },
            { "TrialTitle", new[] { "Deneme Süresi Hatırlatıcı", "Trial Reminder", "Testzeit-Erinnerung", "Rappel de période d'essai", "Recordatorio de prueba", "Promemoria periodo di prova" } },
            { "TrialMsg", new[] { "QuaraNex ücretsiz olarak {0} gün kullanılabilir. Ardından programı satın almalı veya bilgisayarınızdan kaldırmalısınız.", "QuaraNex can be used free of charge for {0} days. After that you must purchase it or remove it from your computer.", "QuaraNex kann {0} Tage kostenlos genutzt werden. Danach müssen Sie das Programm kaufen oder entfernen.", "QuaraNex peut être utilisé gratuitement pendant {0} jours. Ensuite, vous devez l'acheter ou le supprimer.", "QuaraNex puede usarse gratis durante {0} días. Después debes comprarlo o quitarlo.", "QuaraNex può essere usato gratuitamente per {0} giorni. Poi devi acquistarlo o rimuoverlo." } },
            { "TrialMsgEnded", new[] { "Deneme süreniz sona erdi. Kullanmaya devam etmek için lütfen programı satın alın veya bir kayıt kodu girin.", "Your trial has ended. To keep using the program, please purchase it or enter a registration code.", "Ihre Testzeit ist abgelaufen. Bitte kaufen Sie das Programm oder geben Sie einen Registrierungscode ein.", "Votre période d'essai est terminée. Veuillez acheter le programme ou saisir un code d'enregistrement.", "Tu período de prueba ha terminado. Cómpralo o introduce un código de registro.", "Il periodo di prova è terminato. Acquista il programma o inserisci un codice di registrazione." } },
            { "TrialEndedLabel", new[] { "Deneme süresi doldu", "Trial period ended", "Testzeit abgelaufen", "Période d'essai terminée", "Período de prueba terminado", "Periodo di prova terminato" } },
            { "TrialCode", new[] { "Kayıt Kodu Gir...", "Enter Code...", "Code eingeben...", "Saisir le code...", "Introducir código...", "Inserisci codice..." } },
            { "TrialClose", new[] { "Kapat", "Close", "Schließen", "Fermer", "Cerrar", "Chiudi" } },
            { "BuyNow", new[] { "Şimdi Satın Al", "Buy Now", "Jetzt kaufen", "Acheter maintenant", "Comprar ahora", "Acquista ora" } },
            { "UpdateAvailable", new[] { "🔔 Güncelleme mevcut: v{0} — indirmek için tıklayın", "🔔 Update available: v{0} — click to download", "🔔 Update verfügbar: v{0} — zum Herunterladen klicken", "🔔 Mise à jour disponible : v{0} — cliquez pour télécharger", "🔔 Actualización disponible: v{0} — haga clic para descargar", "🔔 Aggiornamento disponibile: v{0} — clicca per scaricare" } },
            { "MenuCheckUpdate", new[] { "🔄 Güncellemeleri Denetle...", "🔄 Check for Updates...", "🔄 Nach Updates suchen...", "🔄 Rechercher les mises à jour...", "🔄 Buscar actualizaciones...", "🔄 Controlla aggiornamenti..." } },
            { "UpdateFound", new[] { "Yeni sürüm var: v{0}\n\nİndirme sayfası açılsın mı?", "A new version is available: v{0}\n\nOpen the download page?", "Neue Version verfügbar: v{0}\n\nDownload-Seite öffnen?", "Une nouvelle version est disponible : v{0}\n\nOuvrir la page de téléchargement ?", "Hay una nueva versión: v{0}\n\n¿Abrir la página de descarga?", "È disponibile una nuova versione: v{0}\n\nAprire la pagina di download?" } },
            { "UpdateNone", new[] { "Güncelleme yok, en son sürümü kullanıyorsunuz.", "No update available. You are using the latest version.", "Kein Update verfügbar. Sie verwenden die neueste Version.", "Aucune mise à jour. Vous utilisez la dernière version.", "No hay actualizaciones. Usas la última versión.", "Nessun aggiornamento. Stai usando l'ultima versione." } },
            { "UpdateFail", new[] { "Güncelleme bilgisi alınamadı. İnternet bağlantınızı kontrol edin.", "Could not get update info. Check your internet connection.", "Update-Info nicht abrufbar. Internetverbindung prüfen.", "Impossible d'obtenir les infos de mise à jour. Vérifiez votre connexion.", "No se pudo obtener la información. Revisa tu conexión a Internet.", "Impossibile ottenere le info sull'aggiornamento. Controlla la connessione." } },
            { "Ready", new[] { "Hazır", "Ready", "Bereit", "Prêt", "Listo", "Pronto" } },
            { "Scanning", new[] { "Taranıyor…", "Scanning…", "Wird gescannt…", "Analyse…", "Analizando…", "Scansione…" } },
            { "SelectNew", new[] { "Hedef klasörü seçin", "Select destination folder", "Zielordner wählen", "Choisir le dossier de destination", "Elige la carpeta de destino", "Scegli la cartella di destinazione" } }
        };
    }
}
