using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ralbenex.Common.SecuNav;
using Ralbenex.Common.WinUI.Interop;
using Ralbenex.Common.WinUI;
using Ralbenex.Common.Events;
using Janus.Windows.UI.Dock;
using Janus.Windows.UI.Tab;

namespace Ralbenex.Common.SecuNav.WinUI
{
    /// <summary>
    /// Keeps the session list and the tab control aligned by position: session i is shown by tab i.
    /// Every add, remove and selection below depends on that pairing.
    /// </summary>
    public class SessionManager<T> where T : UCSecuNavSessionBase, new()
    {
        #region Attributs
        private int _indexSessionPrecedente = 0;
        private int _compteurNavigations = 0;
        /// <summary>
        /// Session courante active pour l'utilisateur.
        /// </summary>
        private T _sessionCourante = null;
        /// <summary>
        /// Dernier index d'une session courante sélectionnée de manière personnelle (après son ouverture)
        /// </summary>
        private int _indexSessionCourante = 0;
        /// <summary>
        /// Liste des sessions ouvertes.
        /// </summary>
        private List<T> _sessions = new List<T>();
        /// <summary>
        /// Conteneur du contrôle descendant qui gère le contenu des différentes sessions. 
        /// </summary>
        private Panel _conteneurSession;
        /// <summary>
        /// Onglet affichant les sessions créées.
        /// </summary>
        private RalbenexAdvancedTabControl _onglets = new RalbenexAdvancedTabControl();
        #endregion

        #region Evènements
        public event EventHandler<ItemEventArgs<T>> NewSessionCreated;
        public event TabPageEventHandler SessionClosed;
        public event EventHandler SelectedSessionChanged;
        public event EventHandler NavigationStarted;
        public event EventHandler NavigationFinished;
        #endregion

        #region Propriétés
        /// <summary>
        /// Acts as a nesting depth rather than a plain count. Only the step from 0 to 1 raises
        /// NavigationStarted, and only the step from 1 to 0 raises NavigationFinished. For example,
        /// the sequence 0→1→2→1→0 raises one Started and one Finished, so every increment needs a
        /// matching decrement.
        /// </summary>
        internal int CompteurNavigations
        {
            get
            {
                return _compteurNavigations;
            }
            set
            {
                if (_compteurNavigations == 0 && value == 1)
                {
                    //La première fois
                    if (NavigationStarted != null)
                    {
                        NavigationStarted(this, null);
                    }
                }
                else if (_compteurNavigations == 1 && value == 0)
                {
                    //Puis la dernière
                    if (NavigationFinished != null)
                    {
                        NavigationFinished(this, null);
                    }

                    //On signale la fin de la navigation à la session courante.
                    if (this.SessionCourante != null && this.SessionCourante.NavigationManager != null && this.SessionCourante.NavigationManager.UserControlCourant != null)
                    {
                        this.SessionCourante.NavigationManager.UserControlCourant.OnNavigationFinished();
                    }

                }
                // The stored value changes only after the checks above, because they compare
                // against the old value.
                _compteurNavigations = value;
            }
        }
        /// <summary>
        /// Session courante active pour l'utilisateur.
        /// </summary>
        public T SessionCourante 
        {
            get 
            {
                return _sessionCourante; 
            }
            set
            {
                //La session changeante prend la place de l'ancienne en tant que session courante,
                //cela signifie qu'elle est celle sur laquelle l'utilisateur travaille actuellement.
                //On la recupère à l'aide de l'index de l'onglet.
                this.IndexSessionCourante = _onglets.SelectedIndex;

                // Unhooks the outgoing session. Without this, a session that is no longer current
                // would still forward its navigation events through this manager.
                if(_sessionCourante != null && _sessionCourante.NavigationManager != null)
                {
                    _sessionCourante.NavigationManager.NavigationStarted -= NavigationManager_NavigationStarted;
                    _sessionCourante.NavigationManager.NavigationFinished -= NavigationManager_NavigationFinished;
                }

                // The value must not be null, because the next lines dereference its
                // NavigationManager.
                _sessionCourante = value;

                _sessionCourante.NavigationManager.NavigationStarted += NavigationManager_NavigationStarted;
                _sessionCourante.NavigationManager.NavigationFinished += NavigationManager_NavigationFinished;

                //Le control de l'application peut connaître les touches par défaut de la session courante,
                //nécessaire pour faire par exemple les raccourcis claiver valider/annuler.
                if (_sessionCourante.NavigationManager.UserControlCourant != null)
                {
                    // The main form's Enter and Escape buttons follow the screen of the current
                    // session. If the current screen is null, the previous buttons stay in place.
                    NavigationManager.FormPrincipaleApplication.AcceptButton = _sessionCourante.NavigationManager.UserControlCourant.AcceptButton;
                    NavigationManager.FormPrincipaleApplication.CancelButton = _sessionCourante.NavigationManager.UserControlCourant.CancelButton;
                }
            }
        }
        /// <summary>
        /// Index de la dernière session courante sélectionnée de manière personnelle (après son ouverture)
        /// </summary>
        public int IndexSessionCourante
        {
            get
            {
                return _indexSessionCourante;
            }
            set
            {
                // The previous index is always saved, even when the current index is left
                // unchanged below. The max-sessions fallback in _onglets_SelectedIndexChanged
                // relies on it.
                this._indexSessionPrecedente = this._indexSessionCourante;

                //on peut seulement sélectionner une session de manière personnelle à l'aide de finstance d'un onglet qu'on connait,
                //lorsque la cette instance d'onglet appelé n'est pas un nouvel onglet vierge.
                if ((_onglets.TabCount > _indexSessionCourante) && !(_onglets.SelectedTab as RalbenexTabPage).ForNewPage)
                {
                    //on a vérifié les conditions, on peut donc modifier l'index courant.
                    _indexSessionCourante = value;
                }
            }
        }
        /// <summary>
        /// Nombre minimum de sessions. La fermeture d'une session est ignorée si elle ferait descendre le nombre de sessions sous ce minimum.
        /// </summary>
        public int NbSessionMin
        {
            get
            {
                return _onglets.NbTabMin;
            }
            set
            {
                _onglets.NbTabMin = value;
            }
        }
        public int NbSessionMax
        {
            get
            {
                return _onglets.NbTabMax;
            }
            set
            {
                _onglets.NbTabMax = value;
            }
        }
        public Panel ConteneurSession
        {
            get 
            {
                return _conteneurSession;
            }
            set
            {
                _conteneurSession = value;
            }
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// The tab control must already sit on a form, because its ParentForm is used to hook
        /// FormClosing. Initialising the tabs also creates the first session, so ConteneurSession
        /// has to be set before that happens.
        /// </summary>
        public SessionManager(RalbenexAdvancedTabControl customTabPage, Panel conteneurSession)
        {
            this.ConteneurSession = conteneurSession;
            this.InitialiserOnglets(customTabPage);

            //on écoue l'évènement FormClosig de la form pour fermer proprement toutes les sessions afin de libérer les ressources.
            ((ContainerControl)customTabPage).ParentForm.FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
        }

        /// <summary>
        /// Initilisation de l'onglet geanant nos sessions.
        /// </summary>
        /// <param name="onglets">Onglet</param>
        private void InitialiserOnglets(RalbenexAdvancedTabControl onglets)
        {
            _onglets = onglets;
            _onglets.CreateNewTab += new EventHandler<NewTabArgs>(_onglets_CreateNewTab);
            _onglets.TabPageClosing += new TabPageEventHandler(_onglets_TabPageClosing);
            _onglets.TabPageClosed += new TabPageEventHandler(_onglets_TabPageClosed);
            _onglets.NewTabCreated += new EventHandler<ItemEventArgs<System.Windows.Forms.TabPage>>(_onglets_NewTabCreated);
            _onglets.SelectedIndexChanged += new EventHandler(_onglets_SelectedIndexChanged);
            CreerSession();
        }
        /// <summary>
        /// Creation d'une session sans ecran et sans onglet
        /// </summary>
        /// <returns>la session creee</returns>
        private T CreerSessionSansOngletNavigation(bool ecranParDefaut)
        {
            CompteurNavigations++;

            //On désactive l'ancienne session courante.
            if (_sessionCourante != null)
            {
                _sessionCourante.Visible = false;
                _sessionCourante.OnDesactivated();
            }

            T session = new T();
            session.OpenEcranParDefaut = ecranParDefaut;
            session.Dock = DockStyle.Fill;

            // The session is added to the container and to the list before it becomes current. The
            // SessionCourante setter attaches its handlers to the session's NavigationManager.
            _conteneurSession.Controls.Add(session);
            session.BringToFront();
            _sessions.Add(session);
            this.SessionCourante = session;
            
            session.NavigationManager.NewSessionDemandee += new NavigationDemandeeEventHandler(NavigationManager_NewSessionDemandee);
            session.LibelleSessionModified += new EventHandler(Session_LibelleSessionModified);
            session.NavigationManager.EcranChanged += new EventHandler(NavigationManager_EcranChanged);
            session.NavigationManager.PerimetreChanged += new EventHandler(NavigationManager_PerimetreChanged);

            CompteurNavigations--;

            return session;
        }
        /// <summary>
        /// Fermeture d'une session et permet de fermer l'onglet.
        /// </summary>
        private void FermerSession(int index, bool fermerOnglet, bool fermerDernieresSession)
        {
            if (index < _sessions.Count && index >= 0)
            {
                if (fermerDernieresSession || _sessions.Count > NbSessionMin)
                {
                    bool focusSurDernieresSessions = false;
                    if (index == this.IndexSessionCourante)
                    {
                        focusSurDernieresSessions = true;
                    }

                    // The session leaves its screen and releases its resources before its control
                    // is disposed.
                    _sessions[index].NavigationManager.Naviguer(TypeNavigation.Quitter);
                    _sessions[index].NavigationManager.LibererRessources();
                    foreach (Control control in _conteneurSession.Controls)
                    {
                        if (control == _sessions[index])
                        {
                            _conteneurSession.Controls.Remove(control);
                            control.Dispose();
                        }
                    }
                    // The session is removed from the list before its tab, so both collections
                    // shift together and stay aligned.
                    _sessions.RemoveAt(index);
                    if (fermerOnglet)
                    {
                        _onglets.RemoveAt(index);
                    }

                    //Le premier evenement declenché n'est pas IndexChanged mais TabPageClosed, suivi dans le prochain appel de IndexChanged.
                    //Il y a donc plusieurs scénario suivant les comportements désirés.
                    if (focusSurDernieresSessions )
                    {
                        // Example: with sessions 0..2 and the current session 2 closed, the count
                        // becomes 2 and index 2 ≥ 1, so tab 1 is selected. Closing the current
                        // session 0 out of 3 leaves index 0, so the selection is refreshed in
                        // place instead.
                        if (index >= _sessions.Count - 1 && index > 0)
                        {
                            //Soit la page fermé est la dernière ouverte, il faut repasser sur la page d'avant. Son index n'a pas changée
                            //Son changement d'index entraine un évenement complémentaire de status.
                            _onglets.SelectedIndex = index - 1;
                        }
                        else if (_sessions.Count > 0)
                        {
                            //Soit ce n'est pas la dernière page, son index est le même, il faut donc reproduire un cahngement d'index de status 
                            //pour forcer la session qui est selectionnée maintenant a ne pas afficher le control qui lui appartenait avant.
                            //Si on fait directement appel à ce delegué, la conséquence est de ne pas sélectionné dans l'onglet la bonne page sélectionnée, on force donc
                            //le changement (peut importe son index) pour reforcer le changement.
                            if (_onglets.SelectedIndex != index)
                            {
                                _onglets.SelectedIndex = index;
                            }
                            else
                            {
                                //Si c'est le meme index que précédemment, l'onglet ne se rafraichira pas.
                                _onglets_SelectedIndexChanged(this, null);
                            }
                        }
                    }
                    else //Sinon, le comportement normal se suffit a lui meme, il n'y a pas besoin d'effectuer d'appel manuel a _onglets_SelectedIndexChanged;
                    {
                        _onglets_SelectedIndexChanged(this, null);
                    }
                }
            }
        }
        /// <summary>
        /// Hides and deactivates the old session, then shows and activates the one at the selected
        /// tab. FlickerFree wraps the work to limit redraws.
        /// </summary>
        private void _onglets_SelectedIndexChanged(object sender, EventArgs e)
        {
            using (new FlickerFree(ConteneurSession != null ? ConteneurSession.FindForm() : null))
            {
                //On désactive l'ancienne session courante.
                if (_sessionCourante != null)
                {
                    _sessionCourante.Visible = false;
                    _sessionCourante.OnDesactivated();
                }

                // When the tab index matches a session, the counter brackets the switch so it
                // reports as one navigation.
                if (_onglets.SelectedIndex < _sessions.Count && _onglets.SelectedIndex != -1)
                {
                    CompteurNavigations++;

                    this.SessionCourante = _sessions[_onglets.SelectedIndex];
                    //On place la session courante sur le devant pour l'afficher.
                    this.SessionCourante.BringToFront();

                    CompteurNavigations--;

                    if (SelectedSessionChanged != null)
                    {
                        SelectedSessionChanged(this, null);
                    }
                }
                else if (_sessions.Count == NbSessionMax && _onglets.SelectedTab is RalbenexTabPage && ((_onglets.SelectedTab as RalbenexTabPage).ForNewPage) && _indexSessionPrecedente < _sessions.Count)
                {
                    this.SessionCourante = _sessions[_indexSessionPrecedente];
                    this.SessionCourante.BringToFront();
                    _onglets.SelectedIndex = _indexSessionPrecedente;
                    
                }

                //On active la nouvelle session courante.
                if (_sessionCourante != null)
                {
                    _sessionCourante.Visible = true;
                    _sessionCourante.OnActivated();
                }
            }
        }

        /// <summary>
        /// The tab title is taken from the session behind the selected tab's current screen. Its
        /// tab is found by its position in the list.
        /// </summary>
        private void NavigationManager_EcranChanged(object sender, EventArgs e)
        {
            UCSecuNavSessionBase session = _sessions[_onglets.SelectedIndex].NavigationManager.UserControlCourant.ControlSession;

            int indexSessionDemandee = _sessions.IndexOf(session as T);
            _onglets[indexSessionDemandee].Text = session.LibelleSession;
        }

        private void NavigationManager_PerimetreChanged(object sender, EventArgs e)
        {
            if (_onglets.SelectedTab is RalbenexTabPage)
            {
                RalbenexTabPage tabPagine = _onglets.SelectedTab as RalbenexTabPage;
                T sessionManager = _sessions[_onglets.SelectedIndex];
                tabPagine.ImageIcon = sessionManager.NavigationManager.Perimetre.ImageIcone;
            }

            //on fait un rafraichi de l'onglet une dernière fois pour forcer la modification.
            _onglets.Refresh();
        }

        /// <summary>
        /// Asks each session about unsaved changes in order and selects its tab first, so the
        /// question is shown on the matching tab. If one session refuses, closing the window is
        /// cancelled, but sessions closed before it stay closed.
        /// </summary>
        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            for (int i = 0; i < _sessions.Count; i++)
            {
                _onglets.SelectedIndex = i;

                //Je vérifie qu'aucune session ne prétend qu'il y aurait eu une modification
                if (!_sessions[i].NavigationManager.NotifierModifications())
                {
                    e.Cancel = true;
                    return;
                }
                else
                {
                    FermerSession(i, true, true);
                    // Closing removes entry i and shifts the rest down, so i is stepped back to
                    // read the new entry at the same position.
                    i--;
                }
            }
        }

        private void _onglets_NewTabCreated(object sender, ItemEventArgs<TabPage> e)
        {
            if (SelectedSessionChanged != null)
            {
                SelectedSessionChanged(this, null);
            }

            if (NewSessionCreated != null)
            {
                NewSessionCreated(this, new ItemEventArgs<T>(SessionCourante));
            }
        }

        /// <summary>
        /// Raised before the tab control adds a tab. Holding Ctrl alone cancels the new tab and
        /// goes back to the user's last chosen tab.
        /// </summary>
        private void _onglets_CreateNewTab(object sender, NewTabArgs e)
        {
            //Si on maintient Ctrl enfoncé, on annule la création d'onglet (utilisé par le paramétrage du positionnement courier)
            if (Control.ModifierKeys == Keys.Control)
            {
                e.Cancel = true;
                _onglets.SelectedIndex = _indexSessionCourante;
            }
            else
            {
                using (new FlickerFree(ConteneurSession != null ? ConteneurSession.FindForm() : null))
                {
                    //Création de la session pour le nouvel onglet qui est sur le point d'être créé
                    T session = null;
                    // At NbSessionMax no session is created, and e keeps its title and icon.
                    if (_sessions.Count < NbSessionMax)
                    {
                        session = this.CreerSessionSansOngletNavigation(true);
                    }

                    if (session != null)
                    {
                        if (session.NavigationManager.EcranCourant != null)
                        {
                            e.Titre = session.NavigationManager.EcranCourant.LibelleSession;
                        }
                        e.Icone = session.NavigationManager.Perimetre.ImageIcone;
                    }
                }
            }
        }

        /// <summary>
        /// If the current navigation manager allows it, a new tab is opened without its default
        /// screen. The current session then becomes the new one, so the navigation below runs in
        /// that tab.
        /// </summary>
        private void NavigationManager_NewSessionDemandee(object sender, NavigationDemandeeArgs e)
        {
            if (this.SessionCourante.NavigationManager.EnableCtrl)
            {
                CreerSession(false);
            }

            //Le passage du périmètre doit se faire en premier sinon, la page de log se recharge
            if (e.Perimetre != null)
            {
                this.SessionCourante.NavigationManager.Perimetre = e.Perimetre;
            }
            this.SessionCourante.NavigationManager.Naviguer(e.Ecran, e.Parametres, false, 0, e.CodeNavigation);
        }

        /// <summary>
        /// Starts a counter bracket that _onglets_TabPageClosed closes. If the user refuses to
        /// discard their changes, the tab close is cancelled.
        /// </summary>
        private void _onglets_TabPageClosing(object sender, TabPageEventArgs e)
        {
            CompteurNavigations++;
            if (!_sessions[e.IndexTabPage].NavigationManager.NotifierModifications())
            {
                e.Cancel = true;
                CompteurNavigations--;
                return;
            }
            else
            {
                _sessions[e.IndexTabPage].NavigationManager.LibererRessources();
            }
        }

        private void _onglets_TabPageClosed(object sender, TabPageEventArgs e)
        {
            using (new FlickerFree())
            {
                //On désactive l'ancienne session courante.
                if (_sessionCourante != null)
                {
                    _sessionCourante.Visible = false;
                    _sessionCourante.OnDesactivated();
                }
                // The tab control has already removed the tab, so only the session is removed
                // here. The count still has to stay above NbSessionMin.
                FermerSession(e.IndexTabPage, false, false);
                CompteurNavigations--;

                if (SessionClosed != null)
                {
                    SessionClosed(this, e);
                }

                //On active la nouvelle session courante.
                if (_sessionCourante != null)
                {
                    _sessionCourante.Visible = true;
                    _sessionCourante.OnActivated();
                }
            }
        }

        /// <summary>
        /// Relays the current session's navigation events directly, without going through
        /// CompteurNavigations.
        /// </summary>
        private void NavigationManager_NavigationStarted(object sender, EventArgs e)
        {
            if (NavigationStarted != null)
            {
                NavigationStarted(this, e);
            }
        }

        private void NavigationManager_NavigationFinished(object sender, EventArgs e)
        {
            if (NavigationFinished != null)
            {
                NavigationFinished(this, e);
            }

            //On signale la fin de la navigation à la session courante.
            if (this.SessionCourante != null && this.SessionCourante.NavigationManager != null && this.SessionCourante.NavigationManager.UserControlCourant != null)
            {
                this.SessionCourante.NavigationManager.UserControlCourant.OnNavigationFinished();
            }
        }

        /// <summary>
        /// Ajoute une nouvelle session.
        /// </summary>
        public void CreerSession(bool ecranParDefaut = true)
        {
            // Does nothing when the count is at NbSessionMax. The tab is added and selected before
            // the session exists, so the tab index and the list index match once the session is
            // appended.
            if (_sessions.Count < NbSessionMax)
            {
                RalbenexTabPage newTab = new RalbenexTabPage(_onglets.RalbenexTabControl);
                _onglets.Add(newTab);
                _onglets.SelectedTab = newTab;

                T session = this.CreerSessionSansOngletNavigation(ecranParDefaut);
                if (session.NavigationManager.EcranCourant != null)
                {
                    newTab.Text = session.NavigationManager.EcranCourant.LibelleSession;
                }
                if (newTab != null)
                {
                    newTab.ImageIcon = session.NavigationManager.Perimetre.ImageIcone;
                }
                // The new session is always the last one in the list, so its tab is selected.
                _onglets.SelectedIndex = _sessions.Count - 1;
            }
        }

        private void Session_LibelleSessionModified(object sender, EventArgs e)
        {
            T session = sender as T;
            if (session != null)
            {
                int indexSessionDemandee = this._sessions.IndexOf(session);
                if (indexSessionDemandee >= 0)  //la session demandée existe
                {
                    _onglets[indexSessionDemandee].Text = session.LibelleSession;
                }
            }
        }

        /// <summary>
        /// Ferme la session courante sélectionnée de manière personnelle, et non comme étant un nouvel onglet.
        /// </summary>
        public void FermerSessionCourante()
        {
            // Closes the session the user last chose, which may differ from the tab currently
            // selected.
            this.FermerSession(this.IndexSessionCourante);
        }
        /// <summary>
        /// Fermer une session.
        /// </summary>
        /// <param name="index">index de la session</param>
        public void FermerSession(int index)
        {
            this.FermerSession(index, true, false);
        }
        /// <summary>
        /// Fermer les sessions sauf la session courante.
        /// </summary>
        public void FermerToutSaufSessionCourante()
        {
            // Runs backwards so that closing index i does not shift the indices still to be
            // visited. Closings that would go under NbSessionMin are skipped.
            for (int i = _sessions.Count - 1; i >= 0; i--)
            {
                if (i != this._indexSessionCourante)
                {
                    this.FermerSession(i);
                }
            }
        }
        /// <summary>
        /// Sélection d'une session
        /// </summary>
        /// <param name="index">index de la session</param>
        public void SelectionnerSession(int index)
        {
            //Si la session existe
            if (index < _sessions.Count && index >= 0)
            {
                // Selecting the tab triggers _onglets_SelectedIndexChanged. SessionCourante is
                // then set explicitly as well.
                _onglets.SelectedIndex = index;
                this.SessionCourante = _sessions[_onglets.SelectedIndex];
            }
        }

        /// <summary>
        /// Sélection d'une session par rapport à son libellé
        /// </summary>
        /// <param name="libelle">libellé de la session à rechercher</param>
        public void SelectionnerSession(string libelle)
        {
            // Only the first session with an equal label is selected. If no label matches, nothing
            // happens.
            foreach (T sessionCourante in this._sessions)
            {
                if (sessionCourante.LibelleSession.Equals(libelle))
                {
                    this.SelectionnerSession(this._sessions.IndexOf(sessionCourante));
                    break;
                }
            }
        }
        /// <summary>
        /// Sélection d'une session par rapport à une autre
        /// </summary>
        /// <param name="session"></param>
        public void SelectionnerSession(T session)
        {
            if (this._sessions.Contains(session))
            {
                this.SelectionnerSession(this._sessions.IndexOf(session));
            }
        }

        /// <summary>
        /// Sélectionne la session suivante.
        /// </summary>
        public void SelectionnerSessionSuivante()
        {
            //On sélectionne la session suivante si elle existe
            if (_onglets.SelectedIndex < _sessions.Count - 1)
            {
                this.SelectionnerSession(_onglets.SelectedIndex + 1);
            }
            //Sinon on sélectionne la première session existante (en faisant une boucle)
            else if (_onglets.SelectedIndex == _sessions.Count - 1)
            {
                this.SelectionnerSession(0);
            }
        }
        /// <summary>
        /// Nombre de sessions actives.
        /// </summary>
        /// <returns>Nombre de sessions</returns>
        public int GetNombreSessionActive()
        {
            return _sessions.Count;
        }
        /// <summary>
        /// Permet de connaitre le libellé d'une session
        /// </summary>
        /// <param name="index">index de la session</param>
        /// <returns></returns>
        public string GetLibelleSession(int index)
        {
            // Throws if the index is not a valid session position.
            T session = _sessions[index];
            return session.LibelleSession;
        }
        /// <summary>
        /// Permet de connaitre le libellé de la session courante de l'onglet en cours de lecture
        /// </summary>
        /// <returns></returns>
        public string GetLibelleSessionCourante()
        {
            // Throws if the selected tab has no matching session, for example when no tab is
            // selected (index -1).
            T session = _sessions[_onglets.SelectedIndex];
            return session.LibelleSession;
        }

        #endregion
    }
}
