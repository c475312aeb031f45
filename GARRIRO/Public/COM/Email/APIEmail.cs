using Microsoft.Phone.Tasks;

namespace GARRIRO.Public.COM.Email
{
    public static class APIEmail
    {

        /// <summary>
        /// Cette fonction ouvre la messagerie de mail (dépend du téléphone WP8.x) en proposant de renseigner une adresse de destinataire, un sujet de mail et le message. Les 3 paramètres sont optionnels.
        /// </summary>
        public static void GEN_EmailOuvreMessagerie(string sEmailDestinataire = "", string sObjet = "", string sMessage = "")
        {
            EmailComposeTask emailComposeTask = new EmailComposeTask();

            // Empty defaults leave the recipient, subject and body blank.
            emailComposeTask.To = sEmailDestinataire;
            emailComposeTask.Subject = sObjet;
            emailComposeTask.Body = sMessage;

            // Show only hands the prefilled draft to the phone's mail composer; sending stays with
            // the user, and the method returns without knowing whether anything was sent.
            emailComposeTask.Show();
        }

    }
}
