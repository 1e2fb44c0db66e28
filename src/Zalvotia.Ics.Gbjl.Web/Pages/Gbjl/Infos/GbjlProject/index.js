(function () {
    var table = document.getElementById('GbjlProjectTable');
    var createModal = new abp.ModalManager('/Gbjl/Infos/GbjlProject/CreateModal');
    var editModal = new abp.ModalManager('/Gbjl/Infos/GbjlProject/EditModal');
    var list = abp.table(table, {
        url: '/api/app/gbjl-project/all-list',
        actions: [{ text: table.dataset.editText, action: function (row) { editModal.open({ id: row.id }); } }],
        columns: [
            'name',
            'description'
        ]
    });
    createModal.onResult(list.reload);
    document.getElementById('NewGbjlProjectButton').addEventListener('click', function () {
        createModal.open();
    });
    editModal.onResult(list.reload);
})();
